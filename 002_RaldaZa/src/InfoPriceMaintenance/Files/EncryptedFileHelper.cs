/*
 * Reads and writes files that may be stored in an encrypted form, marked by a fixed ASCII header.
 * ReadFormat compares a stream's first bytes with FileHeader and always restores the stream
 * position; GetFileFormat and IsKnownFormat apply that test to a path. OpenContentStream skips the
 * header and hands the rest of the file to a decrypting call with a fixed key, and LoadXml parses
 * whatever stream comes back. EncryptInPlace writes an encrypted copy to a temporary file and
 * copies it over the original. Most members wrap one cast or library call on an object argument.
 */
namespace InfoPriceMaintenance.Files
{
    using System.IO;
    using System.Xml.Linq;

    internal static partial class EncryptedFileHelper
    {
        /// <summary>
        /// Expected leading bytes of an encrypted file. Its length sets both how many bytes
        /// ReadFormat reads and how far OpenContentStream seeks before decrypting.
        /// </summary>
        private static readonly byte[] FileHeader;

        static EncryptedFileHelper()
        {
            // Runs before FileHeader is built, the same call InitializeRuntime makes. The header
            // text is then fetched by number and encoded as ASCII, one byte per character.
            N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
            FileHeader = System.Text.Encoding.ASCII.GetBytes(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(218862));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetStreamPosition(object stream)
        {
            return (stream as System.IO.Stream).Position;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadStream(object stream, object buffer, int offset, int count)
        {
            return (stream as System.IO.Stream).Read(buffer as byte[], offset, count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareByteArrays(object left, object right)
        {
            return CompareBytes(left, right);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(object stream, long position)
        {
            (stream as System.IO.Stream).Position = position;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object value)
        {
            return System.String.IsNullOrEmpty(value as string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists(path as string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static FileFormat DetectStreamFormat(object stream)
        {
            return ReadFormat(stream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            (value as System.IDisposable).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static FileFormat DetectFileFormat(object path)
        {
            return GetFileFormat(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long SeekStream(object stream, long offset, System.IO.SeekOrigin origin)
        {
            return (stream as System.IO.Stream).Seek(offset, origin);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenDecryptedStream(object stream, object key)
        {
            return jTFad8tgfj6IkMigTVr.lT3XVwt2DymdkJKw27N.wo6sinMolsx(stream, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTempFileName()
        {
            return System.IO.Path.GetTempFileName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EncryptFileTo(object sourcePath, object targetPath, object key)
        {
            return jTFad8tgfj6IkMigTVr.lT3XVwt2DymdkJKw27N.Cvtsi0Eoe5U(sourcePath, targetPath, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object sourcePath, object targetPath, bool overwrite)
        {
            System.IO.File.Copy(sourcePath as string, targetPath as string, overwrite);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete(path as string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetContentStream(object path)
        {
            return OpenContentStream(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadXElement(object stream)
        {
            return System.Xml.Linq.XElement.Load(stream as System.IO.Stream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAsciiEncoding()
        {
            return System.Text.Encoding.ASCII;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBytes(object encoding, object text)
        {
            return (encoding as System.Text.Encoding).GetBytes(text as string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int CompareBytes(object left, object right)
        {
            if (((System.Array)left).Length != ((System.Array)right).Length)
            {
                // Arrays of different length are ordered by length alone: 3 bytes against 5 gives
                // -2 without looking at any content.
                return ((System.Array)left).Length - ((System.Array)right).Length;
            }

            for (int i = 0; i < ((System.Array)left).Length; i++)
            {
                if (((byte[])left)[i] != ((byte[])right)[i])
                {
                    // Otherwise the first unequal byte decides, for example 0x41 against 0x43
                    // gives -2; arrays that are equal throughout reach 0.
                    return ((byte[])left)[i] - ((byte[])right)[i];
                }
            }

            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static FileFormat ReadFormat(object stream)
        {
            // Null is rejected before the position is read, so the finally block never works on a
            // null stream.
            if (stream == null)
            {
                throw new System.ArgumentNullException(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(19226));
            }

            // Saved so the finally block can rewind, leaving the stream where the caller had it
            // whatever the outcome.
            long position = GetStreamPosition(stream);
            try
            {
                int length = FileHeader.Length;

                byte[] buffer = new byte[length];
                // This is a single Read call. Getting fewer bytes than the header length, as a
                // file shorter than the header does, counts as Unknown.
                if (ReadStream(stream, buffer, 0, length) != length)
                {
                    return FileFormat.Unknown;
                }

                if (CompareByteArrays(buffer, FileHeader) != 0)
                {
                    return FileFormat.Unknown;
                }
                // Unknown and Encrypted are the only results this method can produce.
                return FileFormat.Encrypted;
            }
            finally
            {
                SetStreamPosition(stream, position);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static FileFormat GetFileFormat(object path)
        {
            // A null, empty or missing path gives Unknown without opening anything.
            if (IsNullOrEmpty(path) || !FileExists(path))
            {
                return FileFormat.Unknown;
            }

            // The stream is disposed in the finally block whether detection returns or throws.
            System.IO.FileStream stream = new System.IO.FileStream((string)path, System.IO.FileMode.Open);
            try
            {
                return DetectStreamFormat(stream);
            }
            finally
            {
                if (stream != null)
                {
                    DisposeObject(stream);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsKnownFormat(object path)
        {
            if (IsNullOrEmpty(path) || !FileExists(path))
            {
                return false;
            }

            System.IO.FileStream stream = new System.IO.FileStream((string)path, System.IO.FileMode.Open);
            try
            {
                // Detection yields only Unknown or Encrypted, so this is true exactly when the
                // file starts with the header.
                return DetectStreamFormat(stream) != FileFormat.Unknown;
            }
            finally
            {
                if (stream != null)
                {
                    DisposeObject(stream);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.IO.Stream OpenContentStream(object path)
        {
            if (IsNullOrEmpty(path) || !FileExists(path))
            {
                // Callers get null rather than an exception for an empty or missing path. They own
                // and must dispose any non-null stream, as LoadXml does.
                return null;
            }

            // This opens and closes the file once to test the header; the Encrypted branch below
            // then opens it a second time.
            FileFormat format = DetectFileFormat(path);
            if (format == FileFormat.Encrypted)
            {
                System.IO.FileStream fileStream = new System.IO.FileStream((string)path, System.IO.FileMode.Open);

                try
                {
                    // Positions the stream at the first byte after the header, where the
                    // decrypting call starts reading.
                    SeekStream(fileStream, FileHeader.Length, System.IO.SeekOrigin.Begin);

                    // The string fetched by number is passed as the key. EncryptInPlace fetches
                    // the same number, so files it writes are read back with the same key.
                    System.IO.Stream content = (System.IO.Stream)OpenDecryptedStream(fileStream, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(63584));

                    return content;
                }
                finally
                {
                    // The file stream is disposed as this method returns, whatever stream the
                    // decrypting call handed back.
                    if (fileStream != null)
                    {
                        DisposeObject(fileStream);
                    }
                }
            }

            if (format == FileFormat.Unknown)
            {
                // Files that do not start with the header give null rather than a plain stream.
                return null;
            }

            return new System.IO.FileStream((string)path, System.IO.FileMode.Open);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool EncryptInPlace(object path)
        {
            // Path.GetTempFileName creates an empty file with a unique name, which EncryptFileTo
            // receives as its target.
            string tempPath = (string)GetTempFileName();
            if (EncryptFileTo(path, tempPath, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(63584)))
            {
                // Overwrites the original with the encrypted copy. An exception from Copy
                // propagates, so true means the copy completed.
                CopyFile(tempPath, path, true);
                return true;
            }
            else
            {
                // When encryption reports failure, the original is left as it was and the
                // temporary file is removed.
                DeleteFile(tempPath);
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static XElement LoadXml(object path)
        {
            System.IO.Stream stream;
            // A null stream stands for an empty, missing or headerless path and leads to a null
            // result.
            stream = (System.IO.Stream)GetContentStream(path);

            try
            {
                if (stream != null)
                {
                    // Returning inside try still runs the finally block, so the stream is disposed
                    // after parsing and also when XElement.Load throws.
                    return (System.Xml.Linq.XElement)LoadXElement(stream);
                }
            }
            finally
            {
                if (stream != null)
                {
                    DisposeObject(stream);
                }
            }

            return null;
        }
    }
}
