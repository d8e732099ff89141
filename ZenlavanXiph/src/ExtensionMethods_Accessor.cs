/*
 * Exposes the static helpers of Zenlavan.Xiph.ExtensionMethods to tests by forwarding each call
 * through MSTest's PrivateType reflection wrapper. One static PrivateType is built in the static
 * constructor and shared by every routine. Each routine packs its parameter types and arguments
 * into parallel arrays, invokes the target by name, and casts the boxed result back. The type
 * arrays choose among same-named overloads, so the two ArrayEquals routines reach different target
 * methods.
 */
namespace Zenlavan.Xiph
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.IO;

    [ShadowingAttribute("Zenlavan.Xiph.ExtensionMethods")]
    public class ExtensionMethods_Accessor : BaseShadow
    {
        /// <summary>
        /// Resolved once per AppDomain and shared by all forwarding routines; nothing in this class
        /// reassigns it after the static constructor.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Resolves the target by assembly display name and full type name. If either cannot be
        /// found, the failure surfaces as a TypeInitializationException the first time any member
        /// of this accessor is used.
        /// </summary>
        static ExtensionMethods_Accessor()
        {
            m_privateType = new PrivateType(
                // Zenlavan.Xiph.ExtensionMethods
                // Strong name:  Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null

                "Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", 

                "Zenlavan.Xiph.ExtensionMethods");
        }

        public ExtensionMethods_Accessor(PrivateObject a) : base(a) { }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Pairs the given object with the shared PrivateType so it can be handled through
        /// BaseShadow; this class itself declares only static routines.
        /// </summary>
        public static ExtensionMethods_Accessor AttachShadow(object a)
        {
            return new ExtensionMethods_Accessor(new PrivateObject(a, m_privateType));
        }

        #region Routine - AddTag 3
        [ShadowingAttribute("AddTag@3")]
        public static void AddTag(SortedList<string, List<string>> tags, string name, string content)
        {
            // The parameter types, not just their count, decide which target overload is bound, so
            // they must match the target signature exactly.
            Type[] types = new Type[3];
            object[] prms  = new object[3];
              
            types[0] = typeof(SortedList<string, List<string>>);
            types[1] = typeof(string);
            types[2] = typeof(string);

            prms[0] = tags;
            prms[1] = name;
            prms[2] = content;

            // The SortedList travels by reference inside prms, so any tag the target adds is
            // visible in the caller's list afterwards.
            m_privateType.InvokeStatic("AddTag", types, prms);
        }
        #endregion Routine

        #region Routine - ArrayEquals 2
        [ShadowingAttribute("ArrayEquals@2")]
        public static bool ArrayEquals(byte[] array1, byte[] array2)
        {
            Type[] types = new Type[2];
            object[] prms  = new object[2];
              
            types[0] = typeof(byte[]);
            types[1] = typeof(byte[]);

            prms[0] = array1;
            prms[1] = array2;

            // The result comes back boxed as object and the cast unboxes it, so a target returning
            // anything other than a bool would throw InvalidCastException here.
            return (bool) m_privateType.InvokeStatic("ArrayEquals", types, prms);
        }
        #endregion Routine

        #region Routine - ArrayEquals 4
        [ShadowingAttribute("ArrayEquals@4")]
        public static bool ArrayEquals(byte[] array1, byte[] array2, int offset, int count)
        {
            // The four-element type array (byte[], byte[], int, int) keeps this call apart from
            // the two-element ArrayEquals above, even though both use the same target name.
            Type[] types = new Type[4];
            object[] prms  = new object[4];
              
            types[0] = typeof(byte[]);
            types[1] = typeof(byte[]);
            types[2] = typeof(int);
            types[3] = typeof(int);

            prms[0] = array1;
            prms[1] = array2;
            prms[2] = offset;
            prms[3] = count;

            return (bool) m_privateType.InvokeStatic("ArrayEquals", types, prms);
        }
        #endregion Routine

        #region Routine - ReadBigEndianInt32 1
        [ShadowingAttribute("ReadBigEndianInt32@1")]
        public static int ReadBigEndianInt32(BinaryReader reader)
        {
            Type[] types = new Type[1];
            object[] prms  = new object[1];
              
            types[0] = typeof(BinaryReader);

            prms[0] = reader;

            // The BinaryReader is the caller's own object, so whatever bytes the target reads
            // advance that reader's stream position.
            return (int) m_privateType.InvokeStatic("ReadBigEndianInt32", types, prms);
        }
        #endregion Routine

        #region Routine - ToBigEndian 1
        [ShadowingAttribute("ToBigEndian@1")]
        public static byte[] ToBigEndian(int int32)
        {
            Type[] types = new Type[1];
            object[] prms  = new object[1];
              
            types[0] = typeof(int);

            // int32 is boxed into the object array. The cast below returns the target's array
            // itself, without copying it.
            prms[0] = int32;

            return (byte[]) m_privateType.InvokeStatic("ToBigEndian", types, prms);
        }
        #endregion Routine

        #region Routine - Split 2
        [ShadowingAttribute("Split@2")]
        public static byte[][] Split(byte[] array, int segment)
        {
            Type[] types = new Type[2];
            object[] prms  = new object[2];
              
            types[0] = typeof(byte[]);
            types[1] = typeof(int);

            prms[0] = array;
            prms[1] = segment;

            // The cast only succeeds if the target returns a jagged byte[][]. segment is passed
            // through unchecked, so any range rules belong to the target.
            return (byte[][]) m_privateType.InvokeStatic("Split", types, prms);
        }
        #endregion Routine
    }
}
