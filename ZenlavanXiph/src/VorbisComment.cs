using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;

namespace Zenlavan.Xiph
{
    /// <summary>
    /// The Vorbis comment of a Xiph audio file: the vendor string and the tags, each name with
    /// its values. Names are case-insensitive and stored in upper case.
    /// </summary>
    public abstract class VorbisComment
    {
        /// <summary>
        /// The names that the Vorbis comment specification lists.
        /// </summary>
        private static readonly string[] officialTags = { "TITLE", "VERSION", "ALBUM", "TRACKNUMBER", "ARTIST", "PERFORMER", "COPYRIGHT", "LICENSE", "ORGANIZATION", "DESCRIPTION", "GENRE", "DATE", "LOCATION", "CONTACT", "ISRC" };

        protected SortedList<string, List<string>> tags = new SortedList<string, List<string>>();
        protected string vendorString;

        /// <summary>
        /// The file that the tagger reads and saves.
        /// </summary>
        protected string fileName;

        /// <summary>
        /// Reads the stream facts, the vendor and the tags of the file.
        /// </summary>
        public abstract void ReadMetadata(string fileName);

        /// <summary>
        /// Writes the tags back into the file.
        /// </summary>
        public abstract void SaveMetadata();

        public string Title
        {
            get
            {
                return GetFirstValue("TITLE");
            }
            set
            {
                SetOrAddTag("TITLE", value);
            }
        }

        public string Version
        {
            get
            {
                return GetFirstValue("VERSION");
            }
            set
            {
                SetOrAddTag("VERSION", value);
            }
        }

        public string Album
        {
            get
            {
                return GetFirstValue("ALBUM");
            }
            set
            {
                SetOrAddTag("ALBUM", value);
            }
        }

        public string TrackNumber
        {
            get
            {
                return GetFirstValue("TRACKNUMBER");
            }
            set
            {
                SetOrAddTag("TRACKNUMBER", value);
            }
        }

        public string Artist
        {
            get
            {
                return GetFirstValue("ARTIST");
            }
            set
            {
                SetOrAddTag("ARTIST", value);
            }
        }

        public string Performer
        {
            get
            {
                return GetFirstValue("PERFORMER");
            }
            set
            {
                SetOrAddTag("PERFORMER", value);
            }
        }

        public string Copyright
        {
            get
            {
                return GetFirstValue("COPYRIGHT");
            }
            set
            {
                SetOrAddTag("COPYRIGHT", value);
            }
        }

        public string License
        {
            get
            {
                return GetFirstValue("LICENSE");
            }
            set
            {
                SetOrAddTag("LICENSE", value);
            }
        }

        public string Organization
        {
            get
            {
                return GetFirstValue("ORGANIZATION");
            }
            set
            {
                SetOrAddTag("ORGANIZATION", value);
            }
        }

        public string Description
        {
            get
            {
                return GetFirstValue("DESCRIPTION");
            }
            set
            {
                SetOrAddTag("DESCRIPTION", value);
            }
        }

        public string Genre
        {
            get
            {
                return GetFirstValue("GENRE");
            }
            set
            {
                SetOrAddTag("GENRE", value);
            }
        }

        public string Date
        {
            get
            {
                return GetFirstValue("DATE");
            }
            set
            {
                SetOrAddTag("DATE", value);
            }
        }

        public string Location
        {
            get
            {
                return GetFirstValue("LOCATION");
            }
            set
            {
                SetOrAddTag("LOCATION", value);
            }
        }

        public string Contact
        {
            get
            {
                return GetFirstValue("CONTACT");
            }
            set
            {
                SetOrAddTag("CONTACT", value);
            }
        }

        public string ISRC
        {
            get
            {
                return GetFirstValue("ISRC");
            }
            set
            {
                SetOrAddTag("ISRC", value);
            }
        }

        public string Comment
        {
            get
            {
                return GetFirstValue("COMMENT");
            }
            set
            {
                SetOrAddTag("COMMENT", value);
            }
        }

        public string Vendor
        {
            get
            {
                return vendorString;
            }
        }

        /// <summary>
        /// The number of values, all names together.
        /// </summary>
        public int TagsCount
        {
            get
            {
                return tags.Values.Sum(values => values.Count);
            }
        }

        /// <summary>
        /// The values of a name, or null where there are none.
        /// </summary>
        public ReadOnlyCollection<string> this[string name]
        {
            get
            {
                List<string> values;
                return tags.TryGetValue(CheckedVorbisCommentKey(name), out values) ? values.AsReadOnly() : null;
            }
        }

        /// <summary>
        /// Keeps only the names that the Vorbis comment specification lists.
        /// </summary>
        public void ClearNonOfficialTags()
        {
            foreach (string name in tags.Keys.Where(name => !IsOfficialVorbisTag(name)).ToList())
            {
                tags.Remove(name);
            }
        }

        /// <summary>
        /// Removes every tag; the vendor stays.
        /// </summary>
        public void ClearTags()
        {
            tags.Clear();
        }

        /// <summary>
        /// Adds a value under a name, unless the name has that value already.
        /// </summary>
        public void AddTag(string name, string content)
        {
            tags.AddTag(CheckedVorbisCommentKey(name), content);
        }

        /// <summary>
        /// Removes a name and its values; false where the name is absent.
        /// </summary>
        public bool RemoveTag(string name)
        {
            return tags.Remove(CheckedVorbisCommentKey(name));
        }

        /// <summary>
        /// Removes the value at index of a name; false where there is none.
        /// </summary>
        public bool RemoveTag(string name, int index)
        {
            string key = CheckedVorbisCommentKey(name);
            List<string> values;
            if (!tags.TryGetValue(key, out values) || index < 0 || index >= values.Count)
            {
                return false;
            }
            values.RemoveAt(index);
            if (values.Count == 0)
            {
                tags.Remove(key);
            }
            return true;
        }

        /// <summary>
        /// Makes content the one value of a name; false, creating nothing, where the name is
        /// absent.
        /// </summary>
        public bool SetTag(string name, string content)
        {
            List<string> values;
            if (!tags.TryGetValue(CheckedVorbisCommentKey(name), out values))
            {
                return false;
            }
            values.Clear();
            values.Add(content);
            return true;
        }

        /// <summary>
        /// Replaces the value at index of a name; false where there is none.
        /// </summary>
        public bool SetTag(string name, string content, int index)
        {
            List<string> values;
            if (!tags.TryGetValue(CheckedVorbisCommentKey(name), out values) || index < 0 || index >= values.Count)
            {
                return false;
            }
            values[index] = content;
            return true;
        }

        /// <summary>
        /// Every tag: each name with its values.
        /// </summary>
        public SortedList<string, List<string>> GetAllTags()
        {
            return tags;
        }

        /// <summary>
        /// Reads a comment block in place of the vendor and the tags, then the framing byte where
        /// asked.
        /// </summary>
        public void ReadVorbisComment(Stream stream, bool readFramingBit)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                vendorString = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                tags.Clear();
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    string comment = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                    int separator = comment.IndexOf('=');
                    tags.AddTag(comment.Substring(0, separator).ToUpperInvariant(), comment.Substring(separator + 1));
                }
                if (readFramingBit)
                {
                    reader.ReadByte();
                }
            }
        }

        /// <summary>
        /// The comment block of the vendor and the tags, with the framing byte where asked.
        /// </summary>
        public byte[] WriteVorbisComment(bool writeFramingBit)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                byte[] vendor = Encoding.UTF8.GetBytes(vendorString ?? string.Empty);
                writer.Write(vendor.Length);
                writer.Write(vendor);
                writer.Write(TagsCount);
                foreach (KeyValuePair<string, List<string>> tag in tags)
                {
                    foreach (string value in tag.Value)
                    {
                        byte[] comment = Encoding.UTF8.GetBytes(tag.Key + "=" + value);
                        writer.Write(comment.Length);
                        writer.Write(comment);
                    }
                }
                if (writeFramingBit)
                {
                    writer.Write((byte)1);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// True for a name that the Vorbis comment specification lists, in any case.
        /// </summary>
        public static bool IsOfficialVorbisTag(string tag)
        {
            return officialTags.Contains(tag.ToUpperInvariant());
        }

        /// <summary>
        /// The stored form of a name, in upper case.
        /// </summary>
        /// <exception cref="ArgumentException">The name holds '=' or a character outside ASCII
        /// 0x20 to 0x7D.</exception>
        public static string CheckedVorbisCommentKey(string key)
        {
            if (key.Any(character => character < 0x20 || character > 0x7D || character == '='))
            {
                throw new ArgumentException("A Vorbis comment name holds ASCII 0x20 to 0x7D except '=': " + key, "key");
            }
            return key.ToUpperInvariant();
        }

        private string GetFirstValue(string name)
        {
            List<string> values;
            return tags.TryGetValue(name, out values) ? values[0] : null;
        }

        private void SetOrAddTag(string name, string content)
        {
            if (!SetTag(name, content))
            {
                AddTag(name, content);
            }
        }
    }
}
