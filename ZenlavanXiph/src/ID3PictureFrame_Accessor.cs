/*
 * Gives test code typed access to the non-public members of ID3PictureFrame by forwarding every
 * property read, property write and method call through reflection. A static PrivateType, resolved
 * once from the assembly and type names, is the lookup context. Each instance wraps one target
 * object in the inherited m_privateObject, so an accessor must be built with AttachShadow or from
 * an existing PrivateObject before any member is used. The members come in two layers: the
 * mixed-case properties call the target's getter and setter methods, and the lower-case properties
 * read and write fields of those names directly.
 */
namespace Zenlavan.Xiph
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Windows.Media.Imaging;
    
    
    /// <summary>
    ///ID3PictureFrame のアクセサー クラス。
    ///PrivateObject クラス内の非公開のメンバーに対する中断が発生する可能性がある、
    ///厳密に型指定されたアクセサー関数が含まれます。
    ///</summary>
    [Shadowing("Zenlavan.Xiph.ID3PictureFrame")]
    public class ID3PictureFrame_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every instance and by the static helpers, it fixes the assembly and type that
        /// each reflective lookup in this class runs against.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///ID3PictureFrame_Accessor 静的コンストラクター
        ///</summary>
        static ID3PictureFrame_Accessor() {
            // The type is resolved from its assembly name and full type name as strings, so a
            // renamed type, a renamed namespace or a changed assembly identity is not caught at
            // compile time and fails only when this class is first used.
            m_privateType = new PrivateType("Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", "Zenlavan.Xiph.ID3PictureFrame");
        }


        /// <summary>
        ///ID3PictureFrame_Accessor コンストラクター
        ///</summary>
        public ID3PictureFrame_Accessor(PrivateObject a) : 
                base(a) {
        }

        /// <summary>
        /// Exposes the resolved type so callers can reach static members or build their own
        /// PrivateObject against the same target type.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Binds an existing target object to the shared PrivateType; with no parameterless
        /// constructor declared here, this and the PrivateObject constructor are the only ways to
        /// get an accessor.
        /// </summary>
        public static ID3PictureFrame_Accessor AttachShadow(object a) {
            return new ID3PictureFrame_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///ID3PictureFrame.PictureType
        ///</summary>
        [Shadowing("PictureType")]
        public ID3PictureType PictureType {
            // The attribute names the target's getter method, and the number after @ matches that
            // method's parameter count, as it does for every shadowed member in these accessors.
            [Shadowing("get_PictureType@0")]
            get {
                // Both arrays are empty because get_PictureType takes no arguments, and the empty
                // type array selects the parameterless overload during the name lookup.
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                // The result comes back as object and is cast to ID3PictureType, so a value of any
                // other type from the target makes this cast throw.
                return ((ID3PictureType)(m_privateObject.Invoke("get_PictureType", argumentTypes, parameters)));
                
            }
            [Shadowing("set_PictureType@1")]
            set {
                // The one-entry type array makes the lookup match set_PictureType by its declared
                // parameter type rather than by the runtime type of value.
                Type[] argumentTypes = new Type[] {
                        typeof(ID3PictureType)};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_PictureType", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///ID3PictureFrame.Description
        ///</summary>
        [Shadowing("Description")]
        public string Description {
            [Shadowing("get_Description@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                // A null description from the target passes through the cast to string unchanged.
                return ((string)(m_privateObject.Invoke("get_Description", argumentTypes, parameters)));
                
            }
            [Shadowing("set_Description@1")]
            set {
                Type[] argumentTypes = new Type[] {
                        typeof(string)};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_Description", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///ID3PictureFrame.Picture
        ///</summary>
        [Shadowing("Picture")]
        public BitmapFrame Picture {
            [Shadowing("get_Picture@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                return ((BitmapFrame)(m_privateObject.Invoke("get_Picture", argumentTypes, parameters)));
                
            }
            [Shadowing("set_Picture@1")]
            set {
                Type[] argumentTypes = new Type[] {
                        typeof(BitmapFrame)};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_Picture", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///ID3PictureFrame.ToArray
        ///</summary>
        [Shadowing("ToArray@0")]
        public byte[] ToArray() {
            Type[] argumentTypes = new Type[] {
            
            };
            object[] parameters = new object[] {
            
            };
            // Forwards to the target's own ToArray and only casts the result; this accessor adds
            // no serialization of its own.
            return ((byte[])(m_privateObject.Invoke("ToArray", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///ID3PictureFrame.pictureType
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("pictureType")]
        public ID3PictureType pictureType {
            get {
                // Reads the field straight through reflection and bypasses the PictureType
                // property methods, so a test can inspect stored state apart from what the
                // property returns.
                return ((ID3PictureType)(m_privateObject.GetField("pictureType")));
            }
            set {
                // Writing here skips set_PictureType, so nothing that setter does on assignment is
                // applied to this value.
                m_privateObject.SetField("pictureType", value);
            }
        }

        /// <summary>
        ///ID3PictureFrame.description
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("description")]
        public string description {
            get {
                // Like pictureType, this goes to the field itself, not to get_Description.
                return ((string)(m_privateObject.GetField("description")));
            }
            set {
                m_privateObject.SetField("description", value);
            }
        }

        /// <summary>
        ///ID3PictureFrame.bitmap
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("bitmap")]
        public BitmapFrame bitmap {
            get {
                // Reaches the field named bitmap, which is separate from the Picture property that
                // calls get_Picture.
                return ((BitmapFrame)(m_privateObject.GetField("bitmap")));
            }
            set {
                m_privateObject.SetField("bitmap", value);
            }
        }
    }
}
