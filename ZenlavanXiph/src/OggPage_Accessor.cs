/*
 * Lets test code drive OggPage's non-public surface: its properties, segment and data access,
 * renumbering, checksum computation, serialization to bytes, page creation from a packet,
 * equality, and its raw fields. Each instance call is forwarded by name through the inherited
 * PrivateObject, with an explicit parameter-type array so the intended overload is chosen. Static
 * members go through the shared PrivateType instead. The accessor implements IEquatable<OggPage>,
 * and its Equals(object) unwraps other accessors, so comparing two accessors compares the wrapped
 * pages. No parameterless constructor is declared, so an accessor must wrap an existing page, for
 * example one returned by CreateFromPaquet.
 */
namespace Zenlavan.Xiph
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///OggPage のアクセサー クラス。
    ///PrivateObject クラス内の非公開のメンバーに対する中断が発生する可能性がある、厳密に型指定されたアクセサー関数が含まれます。
    ///</summary>
    [Shadowing("Zenlavan.Xiph.OggPage")]
    public class OggPage_Accessor : BaseShadow, IEquatable<OggPage>
    {
        /// <summary>
        /// The static type handle used by CreateFromPaquet, the operator calls and the static
        /// fields, none of which need a wrapped page.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///OggPage_Accessor 静的コンストラクター
        ///</summary>
        static OggPage_Accessor() {
            // Resolves the target type once by assembly and full name; a mismatch shows up on
            // first use of the class, not at compile time.
            m_privateType = new PrivateType("Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", "Zenlavan.Xiph.OggPage");
        }


        /// <summary>
        ///OggPage_Accessor コンストラクター
        ///</summary>
        public OggPage_Accessor(PrivateObject a) : 
                base(a) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps a page obtained elsewhere, for example one element of the array that
        /// CreateFromPaquet returns, since this class declares no parameterless constructor.
        /// </summary>
        public static OggPage_Accessor AttachShadow(object a) {
            return new OggPage_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///OggPage.IsCorrupted
        ///</summary>
        [Shadowing("IsCorrupted")]
        public bool IsCorrupted {
            // Only a getter is forwarded here, so this accessor offers no way to assign
            // IsCorrupted through a property.
            [Shadowing("get_IsCorrupted@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                // The boxed bool result is unboxed, and a null result would make this cast throw.
                return ((bool)(m_privateObject.Invoke("get_IsCorrupted", argumentTypes, parameters)));
                
            }
        }

        /// <summary>
        ///OggPage.Size
        ///</summary>
        [Shadowing("Size")]
        public int Size {
            [Shadowing("get_Size@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                // Unboxing to int requires the target getter to return exactly an int.
                return ((int)(m_privateObject.Invoke("get_Size", argumentTypes, parameters)));
                
            }
        }

        /// <summary>
        ///OggPage.IsComplete
        ///</summary>
        [Shadowing("IsComplete")]
        public bool IsComplete {
            [Shadowing("get_IsComplete@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                return ((bool)(m_privateObject.Invoke("get_IsComplete", argumentTypes, parameters)));
                
            }
        }

        /// <summary>
        ///OggPage.IsLastInLogicalBitstream
        ///</summary>
        [Shadowing("IsLastInLogicalBitstream")]
        public bool IsLastInLogicalBitstream {
            [Shadowing("get_IsLastInLogicalBitstream@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                return ((bool)(m_privateObject.Invoke("get_IsLastInLogicalBitstream", argumentTypes, parameters)));
                
            }
        }

        /// <summary>
        ///OggPage.PageSequenceNumber
        ///</summary>
        [Shadowing("PageSequenceNumber")]
        public int PageSequenceNumber {
            [Shadowing("get_PageSequenceNumber@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                return ((int)(m_privateObject.Invoke("get_PageSequenceNumber", argumentTypes, parameters)));
                
            }
            [Shadowing("set_PageSequenceNumber@1")]
            set {
                // The type array holds typeof(int) so the setter is matched by signature, and the
                // int value is boxed into the parameters array.
                Type[] argumentTypes = new Type[] {
                        typeof(int)};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_PageSequenceNumber", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///OggPage.HeaderType
        ///</summary>
        [Shadowing("HeaderType")]
        public System.Nullable<OggHeaderType> HeaderType {
            [Shadowing("get_HeaderType@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                // A boxed Nullable with no value arrives as null, and casting null to
                // System.Nullable<OggHeaderType> yields an empty value, so an unset header type
                // comes back as null instead of throwing.
                return ((System.Nullable<OggHeaderType>)(m_privateObject.Invoke("get_HeaderType", argumentTypes, parameters)));
                
            }
            [Shadowing("set_HeaderType@1")]
            set {
                // The declared type is what finds set_HeaderType when value is null, because a
                // null entry in the parameters array carries no type of its own.
                Type[] argumentTypes = new Type[] {
                        typeof(System.Nullable<OggHeaderType>)};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_HeaderType", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///OggPage.AbsoluteGranulePostion
        ///</summary>
        [Shadowing("AbsoluteGranulePostion")]
        public long AbsoluteGranulePostion {
            [Shadowing("get_AbsoluteGranulePostion@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                // Unboxing to long needs a boxed long; if the target returned any other numeric
                // type, this cast would throw even though the number would fit.
                return ((long)(m_privateObject.Invoke("get_AbsoluteGranulePostion", argumentTypes, parameters)));
                
            }
            [Shadowing("set_AbsoluteGranulePostion@1")]
            set {
                Type[] argumentTypes = new Type[] {
                        typeof(long)};
                object[] parameters = new object[] {
                        value};
                // typeof(long) here must match the setter's parameter type, or the lookup finds no
                // method.
                m_privateObject.Invoke("set_AbsoluteGranulePostion", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///OggPage.StreamSerialNumber
        ///</summary>
        [Shadowing("StreamSerialNumber")]
        public int StreamSerialNumber {
            [Shadowing("get_StreamSerialNumber@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                return ((int)(m_privateObject.Invoke("get_StreamSerialNumber", argumentTypes, parameters)));
                
            }
            [Shadowing("set_StreamSerialNumber@1")]
            set {
                Type[] argumentTypes = new Type[] {
                        typeof(int)};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_StreamSerialNumber", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///OggPage.Segments
        ///</summary>
        [Shadowing("Segments")]
        public byte[][] Segments {
            // The Segments property and the GetSegments method are forwarded separately under
            // their own member names, so a test can check them against each other.
            [Shadowing("get_Segments@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                return ((byte[][])(m_privateObject.Invoke("get_Segments", argumentTypes, parameters)));
                
            }
            [Shadowing("set_Segments@1")]
            set {
                // typeof(byte[][]) selects the setter that takes a jagged byte array, and a null
                // value still finds it through this type entry.
                Type[] argumentTypes = new Type[] {
                        typeof(byte[][])};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_Segments", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///OggPage.Checksum
        ///</summary>
        [Shadowing("Checksum")]
        public uint Checksum {
            [Shadowing("get_Checksum@0")]
            get {
                Type[] argumentTypes = new Type[] {
                
                };
                object[] parameters = new object[] {
                
                };
                // The checksum is an unsigned 32-bit value, so unboxing needs the getter to return
                // uint, not int.
                return ((uint)(m_privateObject.Invoke("get_Checksum", argumentTypes, parameters)));
                
            }
            [Shadowing("set_Checksum@1")]
            set {
                Type[] argumentTypes = new Type[] {
                        typeof(uint)};
                object[] parameters = new object[] {
                        value};
                m_privateObject.Invoke("set_Checksum", argumentTypes, parameters);
                
            }
        }

        /// <summary>
        ///OggPage.GetSegments
        ///</summary>
        [Shadowing("GetSegments@0")]
        public byte[][] GetSegments() {
            Type[] argumentTypes = new Type[] {
            
            };
            object[] parameters = new object[] {
            
            };
            return ((byte[][])(m_privateObject.Invoke("GetSegments", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.GetData
        ///</summary>
        [Shadowing("GetData@0")]
        public byte[] GetData() {
            // Forwards to GetData with no arguments and returns the byte array it produces, cast
            // without any conversion.
            Type[] argumentTypes = new Type[] {
            
            };
            object[] parameters = new object[] {
            
            };
            return ((byte[])(m_privateObject.Invoke("GetData", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.Renumber
        ///</summary>
        [Shadowing("Renumber@1")]
        public void Renumber(int sequence) {
            // Renumber takes the new sequence as an int; the type array matches that signature and
            // the argument is boxed into the parameters array.
            Type[] argumentTypes = new Type[] {
                    typeof(int)};
            object[] parameters = new object[] {
                    sequence};
            // Returns nothing, so a test sees the outcome only by reading the page's members
            // afterwards.
            m_privateObject.Invoke("Renumber", argumentTypes, parameters);
        }

        /// <summary>
        ///OggPage.ToArray
        ///</summary>
        [Shadowing("ToArray@0")]
        public byte[] ToArray() {
            Type[] argumentTypes = new Type[] {
            
            };
            object[] parameters = new object[] {
            
            };
            // Returns the target's own serialized bytes; the accessor only casts the returned
            // object.
            return ((byte[])(m_privateObject.Invoke("ToArray", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.ComputeCRC32
        ///</summary>
        [Shadowing("ComputeCRC32@0")]
        public void ComputeCRC32() {
            // ComputeCRC32 returns nothing, so whatever it changes must be read back through the
            // page's other members.
            Type[] argumentTypes = new Type[] {
            
            };
            object[] parameters = new object[] {
            
            };
            m_privateObject.Invoke("ComputeCRC32", argumentTypes, parameters);
        }

        /// <summary>
        ///OggPage.CreateFromPaquet
        ///</summary>
        [Shadowing("CreateFromPaquet@2")]
        public static OggPage[] CreateFromPaquet(byte[] paquet, int streamSerial) {
            // The method is static, so it goes through InvokeStatic on the shared PrivateType
            // rather than a wrapped instance, and both parameter types are listed to select the
            // overload that takes a byte array and an int.
            Type[] argumentTypes = new Type[] {
                    typeof(byte[]),
                    typeof(int)};
            object[] parameters = new object[] {
                    paquet,
                    streamSerial};
            // The returned array holds real OggPage objects, not accessors; wrap an element with
            // AttachShadow to reach its non-public members.
            return ((OggPage[])(m_privateType.InvokeStatic("CreateFromPaquet", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.Equals
        ///</summary>
        [Shadowing("Equals@1")]
        public bool Equals(OggPage other) {
            // Both Equals members here forward to target methods named Equals with the same
            // Shadowing suffix, so only the type arrays tell them apart: this one, holding
            // typeof(OggPage), reaches the typed overload.
            Type[] argumentTypes = new Type[] {
                    typeof(OggPage)};
            object[] parameters = new object[] {
                    other};
            return ((bool)(m_privateObject.Invoke("Equals", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.op_Equality
        ///</summary>
        [Shadowing("op_Equality@2")]
        [System.Runtime.CompilerServices.SpecialName()]
        public static bool op_Equality(OggPage page1, OggPage page2) {
            // Operators compile to static methods named op_Equality and op_Inequality, so they are
            // invoked by those names through InvokeStatic; the arguments must be real pages, so
            // pass an accessor's Target rather than the accessor.
            Type[] argumentTypes = new Type[] {
                    typeof(OggPage),
                    typeof(OggPage)};
            object[] parameters = new object[] {
                    page1,
                    page2};
            return ((bool)(m_privateType.InvokeStatic("op_Equality", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.op_Inequality
        ///</summary>
        [Shadowing("op_Inequality@2")]
        [System.Runtime.CompilerServices.SpecialName()]
        public static bool op_Inequality(OggPage page1, OggPage page2) {
            // Mirrors op_Equality and calls the page's inequality operator by its method name with
            // the same two-page signature.
            Type[] argumentTypes = new Type[] {
                    typeof(OggPage),
                    typeof(OggPage)};
            object[] parameters = new object[] {
                    page1,
                    page2};
            return ((bool)(m_privateType.InvokeStatic("op_Inequality", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.GetHashCode
        ///</summary>
        [Shadowing("GetHashCode@0")]
        public override int GetHashCode() {
            // Forwarded so that an accessor hashes like its wrapped page; together with the Equals
            // override, accessors used as dictionary keys or set members follow the page's own
            // equality.
            Type[] argumentTypes = new Type[] {
            
            };
            object[] parameters = new object[] {
            
            };
            return ((int)(m_privateObject.Invoke("GetHashCode", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.Equals
        ///</summary>
        [Shadowing("Equals@1")]
        public override bool Equals(object obj) {
            // typeof(object) selects Equals(object) on the target rather than Equals(OggPage).
            Type[] argumentTypes = new Type[] {
                    typeof(object)};
            // Unwraps accessors before the call: a null obj is passed as null, any BaseShadow
            // accessor is replaced by its Target page, and a plain OggPage or any other object is
            // passed unchanged, so pageA.Equals(pageB) on two accessors compares the pages, not
            // the wrappers.
            object[] parameters = new object[] {
                    ((obj == null) 
                                || !(obj is BaseShadow) 
                                ? obj 
                                : ((BaseShadow)(obj)).Target)};
            return ((bool)(m_privateObject.Invoke("Equals", argumentTypes, parameters)));
            
        }

        /// <summary>
        ///OggPage.pageSequenceNumber
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("pageSequenceNumber")]
        public int pageSequenceNumber {
            get {
                // Reads the field directly rather than through get_PageSequenceNumber, so a test
                // can compare stored state with what the property returns.
                return ((int)(m_privateObject.GetField("pageSequenceNumber")));
            }
            set {
                m_privateObject.SetField("pageSequenceNumber", value);
            }
        }

        /// <summary>
        ///OggPage.headerType
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("headerType")]
        public System.Nullable<OggHeaderType> headerType {
            // Only a setter is exposed for this field, so tests can write it directly but must
            // read the header type through HeaderType.
            set {
                m_privateObject.SetField("headerType", value);
            }
        }

        /// <summary>
        ///OggPage.absoluteGranulePostion
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("absoluteGranulePostion")]
        public long absoluteGranulePostion {
            get {
                // Field reads unbox in the same way as the property, so the stored value must be a
                // boxed long for the cast.
                return ((long)(m_privateObject.GetField("absoluteGranulePostion")));
            }
            set {
                m_privateObject.SetField("absoluteGranulePostion", value);
            }
        }

        /// <summary>
        ///OggPage.streamSerialNumber
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("streamSerialNumber")]
        public int streamSerialNumber {
            get {
                return ((int)(m_privateObject.GetField("streamSerialNumber")));
            }
            set {
                m_privateObject.SetField("streamSerialNumber", value);
            }
        }

        /// <summary>
        ///OggPage.segments
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("segments")]
        public byte[][] segments {
            get {
                // Returns the field's jagged array and bypasses both get_Segments and GetSegments.
                return ((byte[][])(m_privateObject.GetField("segments")));
            }
            set {
                m_privateObject.SetField("segments", value);
            }
        }

        /// <summary>
        ///OggPage.checksum
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("checksum")]
        public uint checksum {
            get {
                // Setting this field bypasses set_Checksum, so a test can place any value here
                // directly.
                return ((uint)(m_privateObject.GetField("checksum")));
            }
            set {
                m_privateObject.SetField("checksum", value);
            }
        }

        /// <summary>
        ///OggPage.OggS
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("OggS")]
        public static byte[] OggS {
            // A static field, read from the type through GetStaticField with no page instance;
            // only a getter is exposed.
            get {
                return ((byte[])(m_privateType.GetStaticField("OggS")));
            }
        }

        /// <summary>
        ///OggPage.crc_lookup
        ///</summary>
        /// <remarks>
        ///IDEで'プライベート要素の生成'機能を使用した場合、
        ///アクセッサークラスに重複メンバーが存在する場合は、
        ///コードの生成を失敗させることがあります。
        ///テストコードをコンパイルするためには、
        ///生成されたコードに手動で対処する必要があります。
        ///</remarks>
        [Shadowing("crc_lookup")]
        public static uint[] crc_lookup {
            get {
                // Also static and read-only here, and read through the shared PrivateType in the
                // same way as OggS.
                return ((uint[])(m_privateType.GetStaticField("crc_lookup")));
            }
        }
    }
}
