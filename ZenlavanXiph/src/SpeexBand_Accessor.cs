/*
 * Lets test code reach the SpeexBand enum by reflection. value__ reads the field in which the
 * runtime keeps an enum value's underlying integer, and NarrowBand, WideBand and UltraWideband
 * fetch the constants of those names from the type. Because every member is found by a name
 * string, a renamed constant or type still compiles here and fails only at run time. Instances
 * wrap either a value passed to AttachShadow or one that the parameterless constructor has
 * PrivateObject create from the resolved type.
 */
namespace Zenlavan.Xiph
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///SpeexBand のアクセサー クラス。
    ///PrivateObject クラス内の非公開のメンバーに対する中断が発生する可能性がある、
    ///厳密に型指定されたアクセサー関数が含まれます。
    ///</summary>
    [Shadowing("Zenlavan.Xiph.SpeexBand")]
    public class SpeexBand_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///SpeexBand_Accessor 静的コンストラクター
        ///</summary>
        static SpeexBand_Accessor() {
            // This single name-based lookup serves every member of the class; if the assembly or
            // type cannot be resolved, the class fails on first use.
            m_privateType = new PrivateType("Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", "Zenlavan.Xiph.SpeexBand");
        }


        /// <summary>
        ///SpeexBand_Accessor コンストラクター
        ///</summary>
        public SpeexBand_Accessor(PrivateObject a) : 
                base(a) {
        }

        /// <summary>
        ///SpeexBand_Accessor コンストラクター
        ///</summary>
        public SpeexBand_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType)) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static SpeexBand_Accessor AttachShadow(object a) {
            return new SpeexBand_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///SpeexBand.value__
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("value__")]
        public int value__ {
            get {
                // Unboxing to int succeeds only when SpeexBand's underlying type is int; any other
                // underlying type makes this cast throw.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set {
                // Writes the underlying integer of the wrapped value directly, so it can be set to
                // a number that no named constant uses.
                m_privateObject.SetField("value__", value);
            }
        }

        /// <summary>
        ///SpeexBand.NarrowBand
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("NarrowBand")]
        public static SpeexBand NarrowBand {
            get {
                // Constants are static literal fields, so they are read from the type without a
                // wrapped instance and then unboxed to SpeexBand.
                return ((SpeexBand)(m_privateType.GetStaticField("NarrowBand")));
            }
        }

        /// <summary>
        ///SpeexBand.WideBand
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("WideBand")]
        public static SpeexBand WideBand {
            get {
                // Fetched the same way as NarrowBand; only the field name string differs, and it
                // must match the constant's name exactly.
                return ((SpeexBand)(m_privateType.GetStaticField("WideBand")));
            }
        }

        /// <summary>
        ///SpeexBand.UltraWideband
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("UltraWideband")]
        public static SpeexBand UltraWideband {
            get {
                return ((SpeexBand)(m_privateType.GetStaticField("UltraWideband")));
            }
        }
    }
}
