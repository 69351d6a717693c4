using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Common.SystemLayer;
using RaldaZa.Framework.Core;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// This class encapsulates a way to load a document of a given file format.
    /// </summary>
    [CLSCompliant(false)]
    public abstract partial class FileType : IExpansion
    {

        /// <summary>
        /// The extensions that this FileType supports
        /// <remarks>
        /// The first extension in the array is the default extension
        /// </remarks>
        /// </summary>
        protected internal string[] extensions;

        /// <summary>
        /// Name of the file type
        /// </summary>
        protected internal string name;

        /// <summary>
        /// Any custom flags pertaining to this type
        /// </summary>
        protected internal FileTypeFlags flags;

        /// <summary>
        /// The file dialog's filter item
        /// </summary>
        protected internal string filter;

        /// <summary>
        /// Reads the document out of a stream - used by Load()
        /// </summary>
        /// <returns></returns>
        protected abstract object OnLoad(Stream input, OpenFileParams param);

        /// <summary>
        /// Leaves every field unset, so Extensions, Name and Filter stay null until a derived type
        /// assigns them, and Equals, GetHashCode and ToString then throw.
        /// </summary>
        public FileType()
        {
        }

        public string GetName()
        {
            return this.name;
        }

        /// <summary>
        /// Gets the extensions that this FileType supports. The first extension in the array
        /// is the default extension.
        /// </summary>
        public string[] Extensions
        {
            get
            {
                return extensions;
            }
        }

        /// <summary>
        /// Gets the default extension for this FileType.
        /// </summary>
        public string DefaultExtension
        {
            // Throws when extensions is empty, or null when the parameterless constructor was
            // used.
            get
            {
                return extensions[0];
            }
        }

        /// <summary>
        /// Gets the filter text that is used in the file dialogs.
        /// </summary>
        public string Filter
        {
            get
            {
                return filter;
            }
        }

        /// <summary>
        /// Gets the printable name of this type. This can be displayed to the user.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Gets the flags that are associated with this instance.
        /// </summary>
        public FileTypeFlags Flags
        {
            get
            {
                return flags;
            }
        }

        /// <summary>
        /// Loads a Document instance out of a file, given its path
        /// </summary>
        /// <param name="file">The path to the file to load</param>
        /// <param name="param">The param.</param>
        /// <returns>An instance of T </returns>
        public virtual T Load<T>(string file, OpenFileParams param)
        {
            // A packed file is unpacked into a temporary file, and the document is read from
            // there.
            if (ZlibUtils.IsMyPackFile(file))
            {
                string pathTempFile = Path.GetTempFileName();
                try
                {
                    string undecompDocFile = ZlibUtils.UnPackMyPackFile(file, pathTempFile);
                    // When unpacking yields no usable file, control falls through and the packed
                    // file itself is opened as a plain stream.
                    if (!string.IsNullOrEmpty(undecompDocFile) && File.Exists(undecompDocFile))
                    {
                        using (FileStream input = new FileStream(undecompDocFile, FileMode.Open))
                        {
                            return Load<T>(input, param);
                        }
                    }
                }
                finally
                {
                    // Runs after the stream in the using block has been closed, so the temporary
                    // file is no longer held open when it is deleted.
                    File.Delete(pathTempFile);
                }
            }

            using (FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return Load<T>(input, param);
            }
        }

        /// <summary>
        /// Loads a Document instance out of a stream
        /// </summary>
        /// <returns>An instance of T</returns>
        public T Load<T>(Stream input, OpenFileParams param)
        {
            // Throws NotSupportedException when the SupportsLoading flag is absent. The cast to T
            // throws InvalidCastException when OnLoad returns a different type.
            Tracing.LogFeature("LoadDocument(): type = " + this.GetType().FullName);

            if (!SupportsLoading)
            {
                throw new NotSupportedException("This FileType does not support loading");
            }

            T ret = (T)OnLoad(input, param);
            Tracing.LogFeature("LoadDocument(): success");
            return ret;
        }

        /// <summary>
        /// Gets a value that indicates whether this FileType supports SetHeaderXXX processing instructions.
        /// </summary>
        public bool SupportsCustomHeaders
        {
            get
            {
                return ((flags & FileTypeFlags.SupportsCustomHeaders) != 0);
            }
        }

        /// <summary>
        /// Gets a value that indicates whether this FileType supports saving.
        /// </summary>
        public bool SupportsSaving
        {
            get
            {
                return ((flags & FileTypeFlags.SupportsSaving) != 0);
            }
        }

        /// <summary>
        /// Gets a value that indicates whether this FileType supports loading.
        /// </summary>
        public bool SupportsLoading
        {
            get
            {
                return ((flags & FileTypeFlags.SupportsLoading) != 0);
            }
        }

        /// <summary>
        /// Gets a value that indicates whether this FileType supports List processing instructions.
        /// </summary>
        public bool SupportsList
        {
            get
            {
                return ((flags & FileTypeFlags.SupportsList) != 0);
            }
        }

        /// <summary>
        /// Gets a value that indicates whether this FileType provides progress notifications while saving.
        /// </summary>
        public bool SavesWithProgress
        {
            get
            {
                return ((flags & FileTypeFlags.SavesWithProgress) != 0);
            }
        }

        /// <summary>
        /// Initializes a new instance of the FileType class.
        /// </summary>
        /// <param name="name">The printable name of this FileType.</param>
        /// <param name="supportsLayers">Not used.</param>
        /// <param name="supportsCustomHeaders">True if this FileType supports SetHeaderXXX processing instructions, 
        /// false otherwise.</param>
        /// <param name="extensions">The extensions that are supported by this plugin. The
        /// first item is also the default extension.</param>
        [Obsolete("Use the FileType(string, FileTypeFlags, string[]) overload instead", true)]
        public FileType(string name, bool supportsLayers, bool supportsCustomHeaders, string[] extensions)
			: this(name, supportsCustomHeaders, true, true, false, extensions)
        {

        }

        /// <summary>
        /// Initializes a new instance of the FileType class.
        /// </summary>
        /// <param name="name">The printable name of this FileType.</param>
        /// <param name="flags">The flags that describe the capabilities of this FileType.</param>
        /// <param name="extensions">The extensions that are supported by this plugin. The
        /// first item is also the default extension.</param>
        /// <param name="filter">The filter text used in the file dialogs.</param>
        public FileType(string name, FileTypeFlags flags, string[] extensions, string filter)
        {
            this.name = name;
            // The array is cloned so that later changes by the caller do not alter this type's
            // extensions; a null array throws here.
            this.extensions = (string[])extensions.Clone();
            this.filter = filter;
            this.flags = flags;
        }

        /// <summary>
        /// Gets whether this FileType supports a given extension (presumably one that was just loaded from.)
        /// </summary>
        public bool SupportsExtension(string ext)
        {
            foreach (string validExt in extensions)
            {
                // Case is ignored, and ext is compared as given, including any leading dot.
                if (String.Compare(ext, validExt, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares a FileType instance with another for equality. Two instances are equal
        /// if their Name fields are case-sensitively equal.
        /// </summary>
        /// <param name="obj">The object to compare to.</param>
        public override bool Equals(object obj)
        {
            // Equality rests only on a case-sensitive match of name, and GetHashCode follows the
            // same rule, so two types that share a name count as equal in collections.
            if (obj == null || !(obj is FileType))
            {
                return false;
            }
            else
            {
                return name.Equals(((FileType)obj).Name);
            }
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return name.GetHashCode();
        }

        /// <summary>
        /// Generates a string description of this instance.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(GetName());

            // With no explicit filter, a dialog filter is built from the extensions, e.g. name
            // "Doc" with {".a", ".b"} gives "Doc (*.a;*.b)|*.a;*.b". Each Remove strips the
            // trailing ';'.
            if (extensions.Any())
            {
                if (String.IsNullOrEmpty(filter))
                {
                    sb.Append(" (");

                    string[] exts = extensions;

                    for (int i = 0; i < exts.Length; ++i)
                    {
                        string ext = exts[i];
                        sb.Append("*");
                        sb.Append(ext);
                        sb.Append(";");
                    }

                    sb.Remove(sb.Length - 1, 1);
                    sb.Append(")|");

                    exts = extensions;

                    for (int i = 0; i < exts.Length; ++i)
                    {
                        string ext = exts[i];
                        sb.Append("*");
                        sb.Append(ext);
                        sb.Append(";");
                    }

                    sb.Remove(sb.Length - 1, 1);
                    return sb.ToString();
                }
                else
                {
                    // An explicit filter replaces the generated text entirely, name included. A
                    // type with no extensions yields an empty string.
                    return filter;
                }
            }
            else
            {
                return "";
            }
        }
    }

    public sealed class FileVerIsHighException : Exception
    {
        public FileVerIsHighException(string msg)
            : base(msg)
        {
        }
    }
}
