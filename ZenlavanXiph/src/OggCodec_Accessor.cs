/*
 * Exposes the OggCodec enum to test code through reflection. The value__ property reaches the
 * instance field in which the runtime stores an enum value's underlying integer. The three static
 * properties read the named constants from the shared PrivateType, so renaming a constant still
 * compiles here but fails at run time. An accessor wraps either an existing value given to
 * AttachShadow or a new instance that the parameterless constructor asks PrivateObject to create
 * from the resolved type.
 */
namespace Zenlavan.Xiph
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///OggCodec のアクセサー クラス。
    ///PrivateObject クラス内の非公開のメンバーに対する中断が発生する可能性がある、
    ///厳密に型指定されたアクセサー関数が含まれます。
    ///</summary>
    [Shadowing("Zenlavan.Xiph.OggCodec")]
    public class OggCodec_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///OggCodec_Accessor 静的コンストラクター
        ///</summary>
        static OggCodec_Accessor() {
            // The type is looked up once by assembly and type name, and every member below depends
            // on this lookup succeeding.
            m_privateType = new PrivateType("Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", "Zenlavan.Xiph.OggCodec");
        }


        /// <summary>
        ///OggCodec_Accessor コンストラクター
        ///</summary>
        public OggCodec_Accessor(PrivateObject a) : 
                base(a) {
        }

        /// <summary>
        ///OggCodec_Accessor コンストラクター
        ///</summary>
        public OggCodec_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType)) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static OggCodec_Accessor AttachShadow(object a) {
            return new OggCodec_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///OggCodec.value__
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
                // value__ is the runtime's fixed name for an enum's instance field; the cast to
                // int unboxes it and succeeds only when the enum's underlying type is int.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set {
                // Writes the wrapped value's underlying integer directly, so it can be set to a
                // number that no named constant uses.
                m_privateObject.SetField("value__", value);
            }
        }

        /// <summary>
        ///OggCodec.Vorbis
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("Vorbis")]
        public static OggCodec Vorbis {
            get {
                // Enum constants are static literal fields, so they are read from the type with
                // GetStaticField and need no wrapped instance; the boxed result is cast back to
                // OggCodec.
                return ((OggCodec)(m_privateType.GetStaticField("Vorbis")));
            }
        }

        /// <summary>
        ///OggCodec.FLAC
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("FLAC")]
        public static OggCodec FLAC {
            get {
                // Read the same way as Vorbis, by the constant's name through the shared
                // PrivateType.
                return ((OggCodec)(m_privateType.GetStaticField("FLAC")));
            }
        }

        /// <summary>
        ///OggCodec.Speex
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("Speex")]
        public static OggCodec Speex {
            get {
                return ((OggCodec)(m_privateType.GetStaticField("Speex")));
            }
        }
    }
}
