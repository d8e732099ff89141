/*
 * Exposes the members of the Zenlavan.Xiph.VorbisComment class to MSTest unit tests through
 * reflection, using the MSTest PrivateObject and PrivateType helpers, so that tests can call
 * members that are not public. Each wrapper builds a Type array and a matching value array, then
 * asks the PrivateObject (for instance members) or the PrivateType (for static members) to invoke
 * the real member by its name. Results come back as object and are cast to the type the wrapper
 * declares. A test either calls AttachShadow on an existing VorbisComment or passes its own
 * PrivateObject to the constructor. Every later call then acts on that one target instance.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Zenlavan.Xiph
{
    /// <summary>
    /// The attribute names the type that this accessor mirrors. The class itself holds no tag data,
    /// and all of its state lives on the wrapped target.
    /// </summary>
    [ShadowingAttribute(@"Zenlavan.Xiph.VorbisComment")]
    public class VorbisComment_Accessor : BaseShadow 
    {
        /// <summary>
        /// Shared by every accessor instance and by the static wrappers, which have no target
        /// object and call members through this type.
        /// </summary>
        protected static PrivateType m_privateType;

        static VorbisComment_Accessor()
        {
            // The type is found by assembly display name, and that name includes a fixed version.
            // If the assembly cannot be loaded or the type is missing, the exception is raised
            // inside the static constructor. It then reaches callers as a
            // TypeInitializationException the first time this class is touched.
            m_privateType = new PrivateType("Zenlavan.Xiph, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null", "Zenlavan.Xiph.VorbisComment");
        }
        /// <summary>
        /// The base class stores the PrivateObject as m_privateObject, and every instance wrapper
        /// below calls through that field.
        /// </summary>
        public VorbisComment_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }
        /// <summary>
        /// Gives tests the same PrivateType object that the static wrappers use, so they can reach
        /// static members of VorbisComment that have no wrapper here.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// This is the usual entry point. It pairs the given target with the cached PrivateType, so
        /// later calls act on that VorbisComment instance.
        /// </summary>
        public static VorbisComment_Accessor AttachShadow(object target)
        {
            return new VorbisComment_Accessor(new PrivateObject(target, m_privateType));
        }
        /// <summary>
        /// The number after @ in each attribute matches the count of arguments the wrapper passes.
        /// Zero means the parameterless member.
        /// </summary>
        [ShadowingAttribute("SaveMetadata@0")]
        public virtual void SaveMetadata()
        {
            Type[] types = new Type[0];
            object[] values = new object[0];
            // The empty types array makes the lookup choose the overload that takes no parameters.
            // Any return value is discarded.
            this.m_privateObject.Invoke("SaveMetadata", types, values);
        }
        [ShadowingAttribute("ReadMetadata@1")]
        public virtual void ReadMetadata(string fileName)
        {
            // The parameter types are stated explicitly because a null fileName carries no runtime
            // type. Without this array the lookup could not pick the string overload.
            Type[] types = new Type[1];
            object[] values = new object[1];
            types[0] = typeof(string);
            values[0] = fileName;
            this.m_privateObject.Invoke("ReadMetadata", types, values);
        }
        [ShadowingAttribute("Title")]
        public string Title
        {
            [ShadowingAttribute("get_Title@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                // Casting to string lets a null result pass through unchanged, so a tag the target
                // reports as absent comes back as null rather than throwing.
                return ((string)(this.m_privateObject.Invoke("get_Title", types, values)));
            }
            [ShadowingAttribute("set_Title@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                // The setter is reached as the special method set_Title, with the new value as its
                // only argument.
                this.m_privateObject.Invoke("set_Title", types, values);
            }
        }
        [ShadowingAttribute("Version")]
        public string Version
        {
            [ShadowingAttribute("get_Version@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                // Each string property follows the same get_/set_ pattern as Title. Only the
                // method name passed to Invoke changes.
                return ((string)(this.m_privateObject.Invoke("get_Version", types, values)));
            }
            [ShadowingAttribute("set_Version@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Version", types, values);
            }
        }
        [ShadowingAttribute("Album")]
        public string Album
        {
            [ShadowingAttribute("get_Album@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Album", types, values)));
            }
            [ShadowingAttribute("set_Album@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Album", types, values);
            }
        }
        [ShadowingAttribute("TrackNumber")]
        public string TrackNumber
        {
            [ShadowingAttribute("get_TrackNumber@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                // The track number is handed through as a string in both directions. The wrapper
                // does no numeric parsing or checking.
                return ((string)(this.m_privateObject.Invoke("get_TrackNumber", types, values)));
            }
            [ShadowingAttribute("set_TrackNumber@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_TrackNumber", types, values);
            }
        }
        [ShadowingAttribute("Artist")]
        public string Artist
        {
            [ShadowingAttribute("get_Artist@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Artist", types, values)));
            }
            [ShadowingAttribute("set_Artist@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Artist", types, values);
            }
        }
        [ShadowingAttribute("Performer")]
        public string Performer
        {
            [ShadowingAttribute("get_Performer@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Performer", types, values)));
            }
            [ShadowingAttribute("set_Performer@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Performer", types, values);
            }
        }
        [ShadowingAttribute("Copyright")]
        public string Copyright
        {
            [ShadowingAttribute("get_Copyright@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Copyright", types, values)));
            }
            [ShadowingAttribute("set_Copyright@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Copyright", types, values);
            }
        }
        [ShadowingAttribute("License")]
        public string License
        {
            [ShadowingAttribute("get_License@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_License", types, values)));
            }
            [ShadowingAttribute("set_License@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_License", types, values);
            }
        }
        [ShadowingAttribute("Organization")]
        public string Organization
        {
            [ShadowingAttribute("get_Organization@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Organization", types, values)));
            }
            [ShadowingAttribute("set_Organization@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Organization", types, values);
            }
        }
        [ShadowingAttribute("Description")]
        public string Description
        {
            [ShadowingAttribute("get_Description@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Description", types, values)));
            }
            [ShadowingAttribute("set_Description@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Description", types, values);
            }
        }
        [ShadowingAttribute("Genre")]
        public string Genre
        {
            [ShadowingAttribute("get_Genre@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Genre", types, values)));
            }
            [ShadowingAttribute("set_Genre@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Genre", types, values);
            }
        }
        [ShadowingAttribute("Date")]
        public string Date
        {
            [ShadowingAttribute("get_Date@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Date", types, values)));
            }
            [ShadowingAttribute("set_Date@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Date", types, values);
            }
        }
        [ShadowingAttribute("Location")]
        public string Location
        {
            [ShadowingAttribute("get_Location@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Location", types, values)));
            }
            [ShadowingAttribute("set_Location@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Location", types, values);
            }
        }
        [ShadowingAttribute("Contact")]
        public string Contact
        {
            [ShadowingAttribute("get_Contact@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Contact", types, values)));
            }
            [ShadowingAttribute("set_Contact@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Contact", types, values);
            }
        }
        [ShadowingAttribute("ISRC")]
        public string ISRC
        {
            [ShadowingAttribute("get_ISRC@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_ISRC", types, values)));
            }
            [ShadowingAttribute("set_ISRC@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_ISRC", types, values);
            }
        }
        [ShadowingAttribute("Comment")]
        public string Comment
        {
            [ShadowingAttribute("get_Comment@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Comment", types, values)));
            }
            [ShadowingAttribute("set_Comment@1")]
            set
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = value;
                this.m_privateObject.Invoke("set_Comment", types, values);
            }
        }
        [ShadowingAttribute("Vendor")]
        public string Vendor
        {
            [ShadowingAttribute("get_Vendor@0")]
            get
            {
                // The wrapper exposes only a getter. Tests that need a different vendor text can
                // write the vendorString field directly through the wrapper at the end of this
                // class.
                Type[] types = new Type[0];
                object[] values = new object[0];
                return ((string)(this.m_privateObject.Invoke("get_Vendor", types, values)));
            }
        }
        [ShadowingAttribute("ClearNonOfficialTags@0")]
        public void ClearNonOfficialTags()
        {
            Type[] types = new Type[0];
            object[] values = new object[0];
            // This clears only the tags the target classes as non-official. ClearTags below is the
            // call that empties every tag.
            this.m_privateObject.Invoke("ClearNonOfficialTags", types, values);
        }
        [ShadowingAttribute("ClearTags@0")]
        public void ClearTags()
        {
            Type[] types = new Type[0];
            object[] values = new object[0];
            this.m_privateObject.Invoke("ClearTags", types, values);
        }
        [ShadowingAttribute("TagsCount")]
        public int TagsCount
        {
            [ShadowingAttribute("get_TagsCount@0")]
            get
            {
                Type[] types = new Type[0];
                object[] values = new object[0];
                // This is an unboxing cast. It succeeds only if the target returns a boxed int,
                // and a null result would throw instead of yielding zero.
                return ((int)(this.m_privateObject.Invoke("get_TagsCount", types, values)));
            }
        }
        /// <summary>
        /// The indexer on the real type is compiled as get_Item, so it is invoked under that name
        /// with the key as its single string argument.
        /// </summary>
        [ShadowingAttribute("Item")]
        public ReadOnlyCollection<string> this[string key]
        {
            [ShadowingAttribute("get_Item@1")]
            get
            {
                Type[] types = new Type[1];
                object[] values = new object[1];
                types[0] = typeof(string);
                values[0] = key;
                // The result is cast to ReadOnlyCollection<string>, which matches the collection
                // type the target returns for the values stored under the key.
                return ((ReadOnlyCollection<string>)(this.m_privateObject.Invoke("get_Item", types, values)));
            }
        }
        [ShadowingAttribute("AddTag@2")]
        public void AddTag(string name, string content)
        {
            // Name and content are both declared as string so that the two-string AddTag overload
            // is chosen, even when either argument is null.
            Type[] types = new Type[2];
            object[] values = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            values[0] = name;
            values[1] = content;
            this.m_privateObject.Invoke("AddTag", types, values);
        }
        [ShadowingAttribute("RemoveTag@1")]
        public bool RemoveTag(string name)
        {
            Type[] types = new Type[1];
            object[] values = new object[1];
            types[0] = typeof(string);
            values[0] = name;
            // The result is unboxed to bool. The target's boolean result is returned unchanged.
            return ((bool)(this.m_privateObject.Invoke("RemoveTag", types, values)));
        }
        [ShadowingAttribute("RemoveTag@2")]
        public bool RemoveTag(string name, int index)
        {
            // This overload is told apart from the one-argument RemoveTag only by the types array.
            // Here the index is boxed as int, so the call reaches the (string, int) member rather
            // than the (string) member.
            Type[] types = new Type[2];
            object[] values = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(int);
            values[0] = name;
            values[1] = index;
            return ((bool)(this.m_privateObject.Invoke("RemoveTag", types, values)));
        }
        [ShadowingAttribute("SetTag@2")]
        public bool SetTag(string name, string content)
        {
            // The (string, string) signature selects the two-argument SetTag. The three-argument
            // wrapper below adds an int index and is resolved the same way.
            Type[] types = new Type[2];
            object[] values = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(string);
            values[0] = name;
            values[1] = content;
            return ((bool)(this.m_privateObject.Invoke("SetTag", types, values)));
        }
        [ShadowingAttribute("SetTag@3")]
        public bool SetTag(string name, string content, int index)
        {
            Type[] types = new Type[3];
            object[] values = new object[3];
            types[0] = typeof(string);
            types[1] = typeof(string);
            // The index is declared as int. For example, SetTag("ARTIST", "x", 1) resolves to the
            // (string, string, int) member with 1 boxed as its third argument.
            types[2] = typeof(int);
            values[0] = name;
            values[1] = content;
            values[2] = index;
            return ((bool)(this.m_privateObject.Invoke("SetTag", types, values)));
        }
        [ShadowingAttribute("GetAllTags@0")]
        public SortedList<string, List<string>> GetAllTags()
        {
            Type[] types = new Type[0];
            object[] values = new object[0];
            // The returned SortedList is whatever object the target hands back. The wrapper copies
            // nothing, so any change a test makes to it reaches the target as well.
            return ((SortedList<string, List<string>>)(this.m_privateObject.Invoke("GetAllTags", types, values)));
        }
        [ShadowingAttribute("ReadVorbisComment@2")]
        public void ReadVorbisComment(Stream stream, bool readFramingBit)
        {
            Type[] types = new Type[2];
            object[] values = new object[2];
            // The declared type is Stream rather than the argument's runtime type. This lets a
            // FileStream or MemoryStream passed by a test still match the Stream parameter.
            types[0] = typeof(Stream);
            types[1] = typeof(bool);
            values[0] = stream;
            values[1] = readFramingBit;
            // The flag is passed as a boxed bool and has nothing else to tell the overloads apart.
            // How it affects parsing is decided entirely inside the target.
            this.m_privateObject.Invoke("ReadVorbisComment", types, values);
        }
        [ShadowingAttribute("WriteVorbisComment@1")]
        public byte[] WriteVorbisComment(bool writeFramingBit)
        {
            Type[] types = new Type[1];
            object[] values = new object[1];
            types[0] = typeof(bool);
            values[0] = writeFramingBit;
            // The encoded bytes are returned as produced by the target. The writeFramingBit
            // argument is forwarded unchanged.
            return ((byte[])(this.m_privateObject.Invoke("WriteVorbisComment", types, values)));
        }
        [ShadowingAttribute("IsOfficialVorbisTag@1")]
        public static bool IsOfficialVorbisTag(string tag)
        {
            Type[] types = new Type[1];
            object[] values = new object[1];
            types[0] = typeof(string);
            values[0] = tag;
            // Static members are invoked through the PrivateType with no instance. This works
            // before any VorbisComment has been created or attached.
            return ((bool)(m_privateType.InvokeStatic("IsOfficialVorbisTag", types, values)));
        }
        [ShadowingAttribute("CheckedVorbisCommentKey@1")]
        public static string CheckedVorbisCommentKey(string key)
        {
            Type[] types = new Type[1];
            object[] values = new object[1];
            types[0] = typeof(string);
            values[0] = key;
            // This is another static call through the cached type. The string the target returns,
            // or any exception it raises, goes straight back to the test.
            return ((string)(m_privateType.InvokeStatic("CheckedVorbisCommentKey", types, values)));
        }
        [ShadowingAttribute("tags")]
        public SortedList<string, List<string>> tags
        {
            get
            {
                // For a reference-type field, reading it by reflection returns the same object the
                // target holds. Changes made to the returned list therefore change the target's
                // tags.
                object obj = this.m_privateObject.GetField("tags");
                Type shadowType = typeof(SortedList<string, List<string>>);
                // A field whose declared type is itself a shadow class would be wrapped through
                // that class's static AttachShadow. Any other field value is cast and returned as
                // read.
                if ((shadowType.IsSubclassOf(typeof(BaseShadow)) == true))
                {
                    System.Reflection.MethodInfo m = shadowType.GetMethod("AttachShadow");
                    object[] p = new object[1];
                    p[0] = obj;
                    obj = m.Invoke(null, p);
                }
                return ((SortedList<string, List<string>>)(obj));
            }
            set
            {
                // This replaces the whole field reference on the target. Assigning null leaves the
                // target with no list, which may make its members fail later.
                this.m_privateObject.SetField("tags", value);
            }
        }
        [ShadowingAttribute("vendorString")]
        public string vendorString
        {
            get
            {
                return ((string)(this.m_privateObject.GetField("vendorString")));
            }
            set
            {
                // The new value is stored as given, with no checking, and later calls on the
                // target see it.
                this.m_privateObject.SetField("vendorString", value);
            }
        }
    }
}
