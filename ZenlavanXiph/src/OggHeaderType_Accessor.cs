/*
 * Lets tests reach the members of the Zenlavan.Xiph.OggHeaderType enumeration through MSTest's
 * reflection wrappers. A static PrivateType resolves the enum once. Instance wrappers hold a
 * PrivateObject over a boxed enum value, whose underlying byte field value__ can be read or
 * written. The static properties read each named member by its field name and cast it back to
 * OggHeaderType.
 */
namespace Zenlavan.Xiph
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [ShadowingAttribute("Zenlavan.Xiph.OggHeaderType")] 
    public class OggHeaderType_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static OggHeaderType_Accessor()
        {
            m_privateType = new PrivateType(
                // Zenlavan.Xiph.OggHeaderType
                // Strong name:  Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null

                "Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", 

                "Zenlavan.Xiph.OggHeaderType");
        }

        public OggHeaderType_Accessor(PrivateObject a) : base(a) { }

        /// <summary>
        /// Wraps a new instance of the enum created with no constructor arguments, which for a
        /// value type such as an enum is its default, with underlying byte 0.
        /// </summary>
        public OggHeaderType_Accessor() : base(
            new PrivateObject(m_privateType.ReferencedType, null)) { }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Passing an OggHeaderType value here boxes a copy, so later writes through value__ change
        /// only that boxed copy, not the caller's variable.
        /// </summary>
        public static OggHeaderType_Accessor AttachShadow(object a)
        {
            return new OggHeaderType_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// value__ is the enum's underlying storage, and its byte type limits every member to the
        /// range 0 to 255.
        /// </summary>
        [ShadowingAttribute("value__")] 
        public byte value__
        {
            get
            {
                return (byte) this.m_privateObject.GetField("value__");
            }
            set
            {
                // Writes the field directly by reflection on the boxed value held by
                // m_privateObject.
                this.m_privateObject.SetField("value__", value);
            }
        }

        [ShadowingAttribute("FreshPaquetInContinuedLogicalBitstream")] 
        public static OggHeaderType FreshPaquetInContinuedLogicalBitstream
        {
            get
            {
                // Enum members are static fields, so each named value is read with GetStaticField
                // and unboxed; the numeric values come from the target enum, not from this class.
                return (OggHeaderType) m_privateType.GetStaticField("FreshPaquetInContinuedLogicalBitstream");
            }
        }

        [ShadowingAttribute("ContinuedPaquetInContinuedLogicalBitstream")] 
        public static OggHeaderType ContinuedPaquetInContinuedLogicalBitstream
        {
            get
            {
                return (OggHeaderType) m_privateType.GetStaticField("ContinuedPaquetInContinuedLogicalBitstream");
            }
        }

        [ShadowingAttribute("FreshPaquetInNewLogicalBitstream")] 
        public static OggHeaderType FreshPaquetInNewLogicalBitstream
        {
            get
            {
                return (OggHeaderType) m_privateType.GetStaticField("FreshPaquetInNewLogicalBitstream");
            }
        }

        [ShadowingAttribute("FreshPaquetInLastLogicalBitstream")] 
        public static OggHeaderType FreshPaquetInLastLogicalBitstream
        {
            get
            {
                return (OggHeaderType) m_privateType.GetStaticField("FreshPaquetInLastLogicalBitstream");
            }
        }

        [ShadowingAttribute("ContinuedPaquetInLastLogicalBitstream")] 
        public static OggHeaderType ContinuedPaquetInLastLogicalBitstream
        {
            get
            {
                return (OggHeaderType) m_privateType.GetStaticField("ContinuedPaquetInLastLogicalBitstream");
            }
        }

        /// <summary>
        /// All six static properties follow the same pattern, so a misspelled field name fails only
        /// at runtime, when that property is read.
        /// </summary>
        [ShadowingAttribute("StartAndEndLogicalBitstream")] 
        public static OggHeaderType StartAndEndLogicalBitstream
        {
            get
            {
                return (OggHeaderType) m_privateType.GetStaticField("StartAndEndLogicalBitstream");
            }
        }
    }
}
