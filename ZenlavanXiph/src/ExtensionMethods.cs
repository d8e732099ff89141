using System;
using System.Collections.Generic;
using System.IO;

namespace Zenlavan.Xiph
{
    /// <summary>
    /// Helpers on tag lists, byte arrays and readers that the taggers share.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Adds content under name, making the list where there is none; a name/value pair that
        /// is already there is not stored again.
        /// </summary>
        public static void AddTag(this SortedList<string, List<string>> tags, string name, string content)
        {
            List<string> values;
            if (!tags.TryGetValue(name, out values))
            {
                values = new List<string>();
                tags.Add(name, values);
            }
            if (!values.Contains(content))
            {
                values.Add(content);
            }
        }

        /// <summary>
        /// True when both arrays have the same length and the same bytes.
        /// </summary>
        public static bool ArrayEquals(this byte[] array1, byte[] array2)
        {
            return array1.Length == array2.Length && array1.ArrayEquals(array2, 0, array2.Length);
        }

        /// <summary>
        /// True when the count bytes of array1 from offset are the first count bytes of array2;
        /// false where either array is too short for them.
        /// </summary>
        public static bool ArrayEquals(this byte[] array1, byte[] array2, int offset, int count)
        {
            if (array1.Length < offset + count || array2.Length < count)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                if (array1[offset + i] != array2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a 32-bit big-endian integer.
        /// </summary>
        public static int ReadBigEndianInt32(this BinaryReader reader)
        {
            return (reader.ReadByte() << 24) | (reader.ReadByte() << 16) | (reader.ReadByte() << 8) | reader.ReadByte();
        }

        /// <summary>
        /// The four bytes of the integer, most significant first.
        /// </summary>
        public static byte[] ToBigEndian(this int int32)
        {
            return new byte[] { (byte)(int32 >> 24), (byte)(int32 >> 16), (byte)(int32 >> 8), (byte)int32 };
        }

        /// <summary>
        /// Cuts the array into pieces of segment bytes, the last one shorter where the length is
        /// not a multiple of segment.
        /// </summary>
        public static byte[][] Split(this byte[] array, int segment)
        {
            byte[][] pieces = new byte[(array.Length + segment - 1) / segment][];
            for (int i = 0; i < pieces.Length; i++)
            {
                pieces[i] = new byte[Math.Min(segment, array.Length - i * segment)];
                Array.Copy(array, i * segment, pieces[i], 0, pieces[i].Length);
            }
            return pieces;
        }
    }
}
