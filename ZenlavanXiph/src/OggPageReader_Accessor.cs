/*
 * Gives tests access to the members of Zenlavan.Xiph.OggPageReader, building on OggPage_Accessor
 * for the inherited page members. Each property and routine forwards by name through the inherited
 * m_privateObject. It passes parallel arrays of parameter types and arguments so the right
 * overload is picked, then casts the boxed result back. Offset and MultiplexedStreamDetected run
 * the target's own property methods. The lower-case br, isMultiplexedStream and offset members
 * read and write private fields directly, so none of the target's property code runs.
 */
namespace Zenlavan.Xiph
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.IO;

    [ShadowingAttribute("Zenlavan.Xiph.OggPageReader")]
    public class OggPageReader_Accessor : OggPage_Accessor, IDisposable
    {
        /// <summary>
        /// Resolves OggPageReader by assembly and type name in a field initializer; AttachShadow
        /// pairs it with a target object. A failure to resolve surfaces as
        /// TypeInitializationException on first use.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType(
                // Zenlavan.Xiph.OggPageReader
                // Strong name:  Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null

                "Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", 

                "Zenlavan.Xiph.OggPageReader");

        /// <summary>
        /// The PrivateObject passed here is handed to the base accessor, and the members below
        /// reach the target through the inherited m_privateObject.
        /// </summary>
        public OggPageReader_Accessor(PrivateObject a) : base(a) { }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static OggPageReader_Accessor AttachShadow(object a)
        {
            return new OggPageReader_Accessor(new PrivateObject(a, m_privateType));
        }

        #region Routine - MultiplexedStreamDetected
        [ShadowingAttribute("MultiplexedStreamDetected")]
        public bool MultiplexedStreamDetected
        {
            [ShadowingAttribute("get_MultiplexedStreamDetected@0")]
            get
            {
                Type[] types = new Type[0];
                object[] prms  = new object[0];
              
                // The getter is called by its method name get_MultiplexedStreamDetected with an
                // empty type array, which selects the parameterless method.
                return (bool) m_privateObject.Invoke("get_MultiplexedStreamDetected", types, prms);
            }
        }
        #endregion Routine

        #region Routine - Offset
        [ShadowingAttribute("Offset")]
        public long Offset
        {
            [ShadowingAttribute("get_Offset@0")]
            get
            {
                Type[] types = new Type[0];
                object[] prms  = new object[0];
              
                return (long) m_privateObject.Invoke("get_Offset", types, prms);
            }
            // Calling set_Offset runs the target's setter with whatever checks or side effects it
            // has, unlike writing the offset field below.
            [ShadowingAttribute("set_Offset@1")]
            set
            {
                Type[] types = new Type[1];
                object[] prms  = new object[1];
              
                types[0] = typeof(long);

                prms[0] = value;
                
                this.m_privateObject.Invoke("set_Offset", types, prms);
            }
        }
        #endregion Routine

        #region Routine - ReadFirstPage 0
        [ShadowingAttribute("ReadFirstPage@0")]
        public void ReadFirstPage()
        {
            Type[] types = new Type[0];
            object[] prms  = new object[0];
              
            this.m_privateObject.Invoke("ReadFirstPage", types, prms);
        }
        #endregion Routine

        #region Routine - ReadLastPage 0
        [ShadowingAttribute("ReadLastPage@0")]
        public void ReadLastPage()
        {
            Type[] types = new Type[0];
            object[] prms  = new object[0];
              
            this.m_privateObject.Invoke("ReadLastPage", types, prms);
        }
        #endregion Routine

        #region Routine - ReadNextPage 0
        [ShadowingAttribute("ReadNextPage@0")]
        public bool ReadNextPage()
        {
            Type[] types = new Type[0];
            object[] prms  = new object[0];
              
            // The target has two ReadNextPage overloads. The empty type array binds the
            // parameterless one, and the boxed bool is cast back.
            return (bool) this.m_privateObject.Invoke ("ReadNextPage", types, prms);
        }
        #endregion Routine

        #region Routine - ReadNextPage 1
        /// <summary>
        /// The single bool in the type array binds the other overload, and onlyLastPageRequired is
        /// passed through unchanged.
        /// </summary>
        [ShadowingAttribute("ReadNextPage@1")]
        public bool ReadNextPage(bool onlyLastPageRequired)
        {
            Type[] types = new Type[1];
            object[] prms  = new object[1];
              
            types[0] = typeof(bool);

            prms[0] = onlyLastPageRequired;

            return (bool) this.m_privateObject.Invoke ("ReadNextPage", types, prms);
        }
        #endregion Routine

        #region Routine - Dispose 1
        /// <summary>
        /// Forwards to the target's Dispose(bool). Being virtual here affects only classes derived
        /// from this accessor, not which target method runs.
        /// </summary>
        [ShadowingAttribute("Dispose@1")]
        public virtual void Dispose(bool disposing)
        {
            Type[] types = new Type[1];
            object[] prms  = new object[1];
              
            types[0] = typeof(bool);

            prms[0] = disposing;

            this.m_privateObject.Invoke("Dispose", types, prms);
        }
        #endregion Routine

        #region Routine - Dispose 0
        /// <summary>
        /// Implements IDisposable by forwarding, so a using block around the accessor disposes the
        /// wrapped OggPageReader.
        /// </summary>
        [ShadowingAttribute("Dispose@0")]
        public void Dispose()
        {
            Type[] types = new Type[0];
            object[] prms  = new object[0];
              
            this.m_privateObject.Invoke("Dispose", types, prms);
        }
        #endregion Routine

        /// <summary>
        /// Direct access to the reader's private BinaryReader field. Replacing it through the
        /// setter writes the field with none of the target's own code running.
        /// </summary>
        [ShadowingAttribute("br")]
        public BinaryReader br
        {
            get
            {
                return (BinaryReader) this.m_privateObject.GetField("br");
            }
            set
            {
                this.m_privateObject.SetField("br", value);
            }
        }

        /// <summary>
        /// Writing this field changes what the target stores without going through its own code, so
        /// tests can force either value.
        /// </summary>
        [ShadowingAttribute("isMultiplexedStream")] 
        public bool isMultiplexedStream
        {
            get
            {
                return (bool) this.m_privateObject.GetField("isMultiplexedStream");
            }
            set
            {
                this.m_privateObject.SetField("isMultiplexedStream", value);
            }
        }

        /// <summary>
        /// Setting offset here bypasses set_Offset, so whatever that setter would do alongside the
        /// assignment does not happen.
        /// </summary>
        [ShadowingAttribute("offset")] 
        public long offset
        {
            get
            {
                return (long) this.m_privateObject.GetField("offset");
            }
            set
            {
                this.m_privateObject.SetField("offset", value);
            }
        }
    }
}
