using System;
using System.IO;
using System.Text;
using System.Xml.Linq;
using ResourceHub;
using SecureText;

namespace FileContentTools
{
    internal static partial class FileContentHelper
    {
        /// <summary>
        /// Marker bytes a file must start with to be treated as encrypted; set once in the static
        /// constructor.
        /// </summary>
        private static readonly byte[] Signature;

        static FileContentHelper()
        {
            Runtime2.ExternalStartup.kXZaIp1zteCd9();
            Signature = Encoding.ASCII.GetBytes(StringLookup.HXmL7Rp51Te(212074));
        }

        /// <summary>
        /// Ordinal byte comparison; a length mismatch is nonzero before any byte is checked, so
        /// only an exact match returns zero.
        /// </summary>
        private static int CompareWithSignature(byte[] left, byte[] right)
        {
            if (left.Length != right.Length)
            {
                return left.Length - right.Length;
            }
            for (int i = 0; i < left.Length; i++)
            {
                if (left[i] != right[i])
                {
                    return left[i] - right[i];
                }
            }
            return 0;
        }

        private static ReadStatus DetectStatus(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(StringLookup.HXmL7Rp51Te(19144));
            }
            // The read position is restored in the finally block, so callers can keep reading from
            // where they were.
            long position = stream.Position;
            try
            {
                int length = Signature.Length;
                byte[] header = new byte[length];
                // A file shorter than the marker counts as plain rather than failing.
                if (stream.Read(header, 0, length) != length)
                {
                    return ReadStatus.Plain;
                }
                if (CompareWithSignature(header, Signature) != 0)
                {
                    return ReadStatus.Plain;
                }
                return ReadStatus.Encrypted;
            }
            finally
            {
                stream.Position = position;
            }
        }

        private static ReadStatus DetectFileStatus(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return ReadStatus.Plain;
            }
            // FileMode.Open throws if the file vanishes between the existence check and the open.
            using (FileStream stream = new FileStream(fileName, FileMode.Open))
            {
                return DetectStatus(stream);
            }
        }

        public static bool HasValidSignature(object path)
        {
            string fileName = (string)path;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Open))
            {
                return DetectStatus(stream) != ReadStatus.Plain;
            }
        }

        public static Stream OpenPayload(object path)
        {
            string fileName = (string)path;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            // The file is opened twice: once to inspect the header, then again to read the
            // payload.
            ReadStatus status = DetectFileStatus(fileName);
            if (status == ReadStatus.Encrypted)
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open))
                {
                    // Decryption starts right after the marker, so the header bytes are not part
                    // of the ciphertext.
                    stream.Seek(Signature.Length, SeekOrigin.Begin);
                    return (Stream)CryptoHelper.DecryptToMemory(stream, StringLookup.HXmL7Rp51Te(63432));
                }
            }
            if (status != ReadStatus.Plain)
            {
                return null;
            }
            // Plain files are returned as an open FileStream that the caller must dispose.
            return new FileStream(fileName, FileMode.Open);
        }

        public static bool TryExtractToTempFile(object path)
        {
            string tempFile = Path.GetTempFileName();
            // The same key string as OpenPayload, so a file written here can be read back there.
            bool encrypted = CryptoHelper.TryEncryptFile(path, tempFile, StringLookup.HXmL7Rp51Te(63432));
            if (encrypted)
            {
                // Overwrites the source file only when encryption succeeded.
                File.Copy(tempFile, (string)path, true);
            }
            File.Delete(tempFile);
            // Returns whether the file was encrypted and overwritten.
            return encrypted;
        }

        public static XElement LoadXmlPayload(object path)
        {
            // A null stream is legal in a using block; missing or unreadable files yield null.
            using (Stream stream = OpenPayload(path))
            {
                if (stream != null)
                {
                    return XElement.Load(stream);
                }
            }
            return null;
        }
    }
}
