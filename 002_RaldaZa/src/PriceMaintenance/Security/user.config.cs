/*
 * Provides static string, stream and file helpers built on RijndaelManaged with a 32-byte key,
 * plus MD5, SHA-256, Base64 and short check-code routines. Each public operation is routed through
 * one-line forwarders that cast object arguments to their real types. Every cipher derives its key
 * the same way, by truncating the key text to 32 bytes with SubstringByBytes and padding it with
 * spaces, and uses the shared AesIv field, so text encrypted by one path decrypts by another with
 * the same key. Most methods catch every exception and report failure as an empty string, false or
 * null. Files can be stamped with an MD5 hex digest at the end, and strings can be wrapped in
 * MD5-based check codes on both sides of a scrambling step.
 */
namespace PriceMaintenance.Security
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Text;

    internal static partial class CryptoHelper
    {
        /// <summary>
        /// Key used by Encrypt and Decrypt; it goes through the same truncate-and-pad derivation as
        /// any caller-supplied key.
        /// </summary>
        private static readonly object DefaultKey = "KEY_PLACEHOLDER";
        /// <summary>
        /// IV given to every RijndaelManaged instance in this class, so the same text and key
        /// always produce the same ciphertext, and decryption needs no IV stored with the data.
        /// </summary>
        private static object AesIv = new byte[16];

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encode(object text)
        {
            // Any exception is swallowed and turned into an empty string, so a caller cannot tell
            // a failure from an empty result.
            try
            {
                // The key is fetched from the shared string table, and the work is done by the
                // method that InvokeEncode forwards to.
                return (string) InvokeEncode(text, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(0xb2fc));
            }
            catch
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decode(object text)
        {
            try
            {
                // Uses the same string-table entry as Encode, so the two are meant to be applied
                // to each other's output.
                return (string) InvokeDecode(text, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(0xb2fc));
            }
            catch
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encrypt(object text)
        {
            // Unlike Decrypt, this has no try/catch, so a failure in key derivation or encryption
            // reaches the caller as an exception.
            return (string) InvokeEncryptWithKey(text, DefaultKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptWithKey(object text, object key)
        {
            // TruncateByBytes keeps at most 32 bytes of the key under the default encoding,
            // without cutting a double-byte character in half; an empty suffix means nothing is
            // appended.
            key = InvokeTruncateByBytes(key, 0x20, "");
            // A short key is padded with spaces up to 32 characters, so "abc" becomes "abc"
            // followed by 29 spaces and yields 32 UTF-8 bytes, a key size RijndaelManaged accepts.
            key = PadRight(key, 0x20, ' ');
            RijndaelManaged managed = new RijndaelManaged();
            // The extra Substring to 32 characters keeps the key at most 32 characters after
            // padding; the stream methods skip this step and use the padded key directly.
            SetKey(managed, GetBytes(GetUtf8(), Substring(key, 0, 0x20)));
            // RijndaelManaged defaults to a 128-bit block with CBC mode and PKCS7 padding, so the
            // ciphertext length is the UTF-8 length rounded up to the next multiple of 16 bytes (a
            // full extra block when it is already a multiple).
            SetIv(managed, AesIv);
            object encryptor = CreateEncryptor(managed);
            byte[] buffer = (byte[]) GetBytes(GetUtf8(), text);
            // TransformFinalBlock encrypts the whole buffer in one call, adding the padding, and
            // the ciphertext is returned as Base64 text.
            return (string) ToBase64String(TransformFinalBlock(encryptor, buffer, 0, buffer.Length));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decrypt(object text)
        {
            return (string) InvokeDecryptWithKey(text, DefaultKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecryptWithKey(object text, object key)
        {
            // Bad Base64, a wrong key or broken padding all land in the catch and give
            // string.Empty rather than an exception.
            try
            {
                key = InvokeTruncateByBytes(key, 0x20, "");
                key = PadRight(key, 0x20, ' ');
                RijndaelManaged managed = new RijndaelManaged();
                // The key is derived exactly as in EncryptWithKey, so any key text that encrypts
                // also decrypts to the same 32-byte key.
                SetKey(managed, GetBytes(GetUtf8(), key));
                SetIv(managed, AesIv);
                object decryptor = CreateDecryptor(managed);
                byte[] buffer = (byte[]) FromBase64String(text);
                byte[] buffer2 = (byte[]) TransformFinalBlock(decryptor, buffer, 0, buffer.Length);
                // The decrypted bytes are read as UTF-8, matching the encoding EncryptWithKey used
                // for the plaintext.
                return (string) GetString(GetUtf8(), buffer2);
            }
            catch
            {
                return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string TruncateByBytes(object text, int length, object suffix)
        {
            // Start is always 0 here, which SubstringByBytes needs because it indexes its
            // positions array from the start of the byte buffer.
            return (string) InvokeSubstringByBytes(text, 0, length, suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SubstringByBytes(object text, int start, int length, object suffix)
        {
            // When the text matches either string-table pattern, it is cut by characters instead
            // of bytes, and the length <= 0 check below is not reached.
            if (IsMatch(text, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(0x10672)) || IsMatch(text, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(0x10682)))
            {
                if (start < GetLength(text))
                {
                    // The character count is clipped to what remains after start, so start 2 with
                    // length 10 on a 5-character string takes 3 characters.
                    return (string) Substring(text, start, (length + start) > GetLength(text) ? (GetLength(text) - start) : length);
                }
                return string.Empty;
            }
            // A non-positive byte length gives an empty result, and the suffix is dropped too.
            if (length <= 0)
            {
                return string.Empty;
            }
            // Bytes come from Encoding.Default, so where a string gets cut depends on the
            // platform's default code page.
            byte[] buffer = (byte[]) GetBytes(GetDefaultEncoding(), text);
            if (buffer.Length <= start)
            {
                return string.Empty;
            }
            int end = buffer.Length;
            // Only text longer than the limit keeps the suffix; when everything from start fits,
            // length shrinks to the bytes remaining and the suffix is cleared.
            if (buffer.Length > (start + length))
            {
                end = length + start;
            }
            else
            {
                length = buffer.Length - start;
                suffix = "";
            }
            int[] positions = new int[length];
            int count = 0;
            // Each run of bytes above 0x7F is numbered 1, 2, 1, 2, on the assumption that a
            // non-ASCII character is two bytes, so 1 marks a lead byte and 2 a trail byte; an
            // ASCII byte resets the count to 0.
            for (int index = start; index < end; index++)
            {
                if (buffer[index] > 0x7f)
                {
                    count++;
                    if (count == 3)
                    {
                        count = 1;
                    }
                }
                else
                {
                    count = 0;
                }
                positions[index] = count;
            }
            // If the last byte kept is a lead byte, one more byte is kept so the character stays
            // whole; for bytes 61 B0 A1 with length 2, positions are 0,1, so length becomes 3.
            if ((buffer[end - 1] > 0x7f) && (positions[length - 1] == 1))
            {
                length++;
            }
            byte[] result = new byte[length];
            // The result can be one byte longer than requested, which is why the key methods pad
            // and re-trim afterwards.
            CopyArrayRange(buffer, start, result, 0, length);
            return (string) Concat(GetString(GetDefaultEncoding(), result), suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CryptoStream CreateEncryptStream(object stream, object key)
        {
            // The key is derived the same way as in EncryptWithKey, so a stream encrypted here
            // decrypts with DecryptWithKey when the Base64 step is taken into account.
            key = InvokeTruncateByBytes(key, 0x20, "");
            key = PadRight(key, 0x20, ' ');
            RijndaelManaged managed = new RijndaelManaged();
            SetKey(managed, GetBytes(GetUtf8(), key));
            SetIv(managed, AesIv);
            ICryptoTransform transform = (ICryptoTransform) CreateEncryptor(managed);
            // Write mode encrypts whatever is written into the returned stream and passes the
            // result to the wrapped stream; closing it writes the final padded block.
            return new CryptoStream((Stream) stream, transform, CryptoStreamMode.Write);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EncryptStream(object input, object output, object key)
        {
            try
            {
                // The input is read whole with a single Read sized by its Length, so it must be
                // seekable and able to return everything in one call.
                object source = input;
                CryptoStream stream = (CryptoStream) InvokeCreateEncryptStream(output, key);
                byte[] buffer = new byte[GetStreamLength(source)];
                ReadStream(source, buffer, 0, buffer.Length);
                WriteStream(stream, buffer, 0, buffer.Length);
                // Closing the CryptoStream flushes the final padded block and also closes the
                // output stream, so the order of these closes matters.
                CloseStream(stream);
                // The caller's input stream is closed here on success, so it cannot be reused
                // afterwards.
                CloseStream(source);
                return true;
            }
            catch
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Stream EncryptToStream(object input, object key)
        {
            // The capacity is only a starting size; padding can make the ciphertext up to one
            // block longer.
            MemoryStream stream = new MemoryStream((int) GetStreamLength(input));
            if (!InvokeEncryptStream(input, stream, key))
            {
                return null;
            }
            // EncryptStream has already closed the MemoryStream, but MemoryStream.ToArray still
            // returns its contents, and wrapping them in a new MemoryStream gives a readable
            // stream at position 0.
            return new MemoryStream((byte[]) ToArray(stream));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Stream DecryptToStream(object stream, object key)
        {
            CryptoStream cryptoStream = null;
            byte[] buffer = null;
            int count = 0;
            try
            {
                Stream source = (Stream) stream;
                MemoryStream result = new MemoryStream((int) GetStreamLength(source));
                // Read mode decrypts while reading, and the last block's padding is checked and
                // stripped when the source runs out.
                cryptoStream = (CryptoStream) InvokeCreateDecryptStream(source, key);
                buffer = new byte[0x400];
                // Data is copied in 1024-byte chunks until Read returns 0; the final write of 0
                // bytes does nothing.
                do
                {
                    count = ReadStream(cryptoStream, buffer, 0, buffer.Length);
                    WriteStream(result, buffer, 0, count);
                }
                while (count > 0);
                CloseStream(cryptoStream);
                // Closing the CryptoStream already closes the source, so this second close has no
                // further effect.
                CloseStream(source);
                // Rewinding lets the caller read the plaintext from the start; on any exception,
                // including a wrong key, the method returns null.
                result.Position = 0;
                return result;
            }
            catch
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CryptoStream CreateDecryptStream(object stream, object key)
        {
            // The same truncate-and-pad key derivation as every other cipher path, so streams from
            // CreateEncryptStream decrypt here with the same key text.
            key = InvokeTruncateByBytes(key, 0x20, "");
            key = PadRight(key, 0x20, ' ');
            RijndaelManaged managed = new RijndaelManaged();
            SetKey(managed, GetBytes(GetUtf8(), key));
            SetIv(managed, AesIv);
            ICryptoTransform transform = (ICryptoTransform) CreateDecryptor(managed);
            // Read mode pulls ciphertext from the wrapped stream and returns plaintext; a wrong
            // key usually shows up as an exception when the final block is read.
            return new CryptoStream((Stream) stream, transform, CryptoStreamMode.Read);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EncryptFile(object fileName, object saveAs, object key)
        {
            try
            {
                // FileMode.Open requires the source file to exist, and FileMode.Create below
                // truncates or creates the destination.
                FileStream inputStream = new FileStream((string) fileName, FileMode.Open);
                FileStream outputStream = new FileStream((string) saveAs, FileMode.Create);
                object cryptoStream = InvokeCreateEncryptStream(outputStream, key);
                byte[] buffer = new byte[GetStreamLength(inputStream)];
                ReadStream(inputStream, buffer, 0, buffer.Length);
                // The whole file is held in memory and written in one call, and closing the
                // CryptoStream then flushes the padding block to the output file.
                WriteStream(cryptoStream, buffer, 0, buffer.Length);
                CloseStream(cryptoStream);
                CloseStream(inputStream);
                CloseStream(outputStream);
            }
            catch
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DecryptFile(object fileName, object saveAs, object key)
        {
            FileStream inputStream = null;
            FileStream outputStream = null;
            try
            {
                // The streams are declared outside the try so the catch can close whichever of
                // them was opened before a failure.
                inputStream = new FileStream((string) fileName, FileMode.Open);
                outputStream = new FileStream((string) saveAs, FileMode.Create);
                CryptoStream cryptoStream = (CryptoStream) InvokeCreateDecryptStream(inputStream, key);
                byte[] buffer = new byte[0x400];
                int count;
                do
                {
                    // The decrypted output is written in 1024-byte chunks, so the full plaintext
                    // is never held in memory at once.
                    count = ReadStream(cryptoStream, buffer, 0, buffer.Length);
                    WriteStream(outputStream, buffer, 0, count);
                }
                while (count > 0);
                CloseStream(cryptoStream);
                CloseStream(inputStream);
                CloseStream(outputStream);
            }
            catch
            {
                if (inputStream != null) CloseStream(inputStream);
                if (outputStream != null) CloseStream(outputStream);
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeBase64(object text)
        {
            // Text is encoded as UTF-8 before Base64, so DecodeBase64 must be used to get the same
            // string back.
            return (string) ToBase64String(GetBytes(GetUtf8(), text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecodeBase64(object text)
        {
            // Invalid Base64 makes Convert.FromBase64String throw, and this method does not catch
            // that.
            byte[] buffer = (byte[]) FromBase64String(text);
            return (string) GetString(GetUtf8(), buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Md5Hex(object text)
        {
            // The digest is computed over Encoding.Default bytes, so non-ASCII text can hash
            // differently on machines with a different default code page.
            byte[] hash = (byte[]) ComputeHash(CreateMd5(), GetBytes(GetDefaultEncoding(), text));
            StringBuilder builder = new StringBuilder();
            for (int index = 0; index < hash.Length; index++)
            {
                // Each of the 16 digest bytes is formatted with a format string from the shared
                // string table and appended in order.
                AppendText(builder, hash[index].ToString(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(0x10692)));
            }
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Md5Hex16(object text)
        {
            // Takes 16 characters starting at index 8 of Md5Hex's result, so it depends on that
            // result being at least 24 characters long.
            return (string) Substring(InvokeMd5Hex(text), 8, 0x10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Md5Hex8(object text)
        {
            // Same start index as Md5Hex16, but keeps only 8 characters.
            return (string) Substring(InvokeMd5Hex(text), 8, 8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Md5Hex4(object text)
        {
            // These 4 characters are the check code that AddCheckCode prepends and
            // HasValidCheckCode compares.
            return (string) Substring(InvokeMd5Hex(text), 8, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Md5Chars(object text)
        {
            byte[] data = (byte[]) GetBytes(GetDefaultEncoding(), text);
            // Array.Copy widens each digest byte to a char, so the result is 16 characters with
            // code points 0 to 255, not readable hex.
            byte[] hash = (byte[]) ComputeHashRange(new MD5CryptoServiceProvider(), data, 0, data.Length);
            char[] chars = new char[hash.Length];
            CopyArray(hash, chars, hash.Length);
            return new string(chars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SignFile(object fileName)
        {
            byte[] content;
            string hash;
            byte[] hashBytes;
            // The signature check runs before the file is opened here; if a stamp is already
            // valid, the file is rewritten unchanged instead of getting a second stamp.
            bool notSigned = !InvokeVerifyFile(fileName);
            try
            {
                FileStream inputStream = new FileStream((string) fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                content = new byte[GetStreamLength(inputStream)];
                // The whole file is read into memory before being written back through a second
                // stream.
                ReadStream(inputStream, content, 0, (int) GetStreamLength(inputStream));
                CloseStream(inputStream);
                if (notSigned)
                {
                    // The stamp is the MD5 hex text of the entire current contents, written as
                    // ASCII bytes.
                    hash = (string) InvokeMd5HexOfBytes(content, 0, content.Length);
                    hashBytes = (byte[]) GetBytes(GetAscii(), hash);
                    FileStream outputStream = new FileStream((string) fileName, FileMode.Open, FileAccess.ReadWrite);
                    // The content is written back from offset 0 and the stamp is written straight
                    // after it, so the file grows by the stamp's length.
                    WriteStream(outputStream, content, 0, content.Length);
                    WriteStream(outputStream, hashBytes, 0, hashBytes.Length);
                    CloseStream(outputStream);
                }
                else
                {
                    FileStream outputStream = new FileStream((string) fileName, FileMode.Open, FileAccess.ReadWrite);
                    WriteStream(outputStream, content, 0, content.Length);
                    CloseStream(outputStream);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyFile(object fileName)
        {
            byte[] buffer;
            try
            {
                FileStream inputStream = new FileStream((string) fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                buffer = new byte[GetStreamLength(inputStream)];
                ReadStream(inputStream, buffer, 0, (int) GetStreamLength(inputStream));
                CloseStream(inputStream);
                // The last 32 bytes are treated as the stamp and everything before them is hashed;
                // a file shorter than 32 bytes gives a negative count, which throws and returns
                // false.
                object hash = InvokeMd5HexOfBytes(buffer, 0, buffer.Length - 0x20);
                string stored = (string) GetStringRange(GetAscii(), buffer, buffer.Length - 0x20, 0x20);
                // String equality is ordinal and case-sensitive, so the stamp must match the hex
                // text exactly as Md5HexOfBytes produces it.
                return StringEquals(hash, stored);
            }
            catch
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Md5HexOfBytes(object data, int offset, int count)
        {
            // BitConverter.ToString gives uppercase hex pairs separated by hyphens, and the
            // Replace call removes a string-table value from that text before it is returned.
            return (string) ReplaceText(BytesToHex(ComputeHashRange(new MD5CryptoServiceProvider(), data, offset, count)), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(0xb75c), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Sha256Base64(object text)
        {
            byte[] buffer = (byte[]) GetBytes(GetUtf8(), text);
            // SHA-256 gives 32 bytes, so the Base64 result is always 44 characters, whatever the
            // length of the input.
            return (string) ToBase64String(ComputeHash(new SHA256Managed(), buffer));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Pack(object text)
        {
            // Wrapping works inside out: a 4-character check code is added, the result is
            // scrambled, and a second check code is added on top of the scrambled text.
            return (string) InvokeAddCheckCode(InvokeScramble(InvokeAddCheckCode(text)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Unpack(object data, bool throwOnError)
        {
            string result;
            try
            {
                string code = (string) data;
                // Only the outer check code is verified; a mismatch raises an exception whose
                // message comes from the string table.
                if (!InvokeHasValidCheckCode(code))
                {
                    throw new Exception(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(0x1069a));
                }
                // Steps run in reverse order of Pack: remove the outer code, unscramble, then
                // remove the inner code without verifying it.
                result = (string) InvokeRemoveCheckCode(InvokeUnscramble(InvokeRemoveCheckCode(code)));
            }
            catch
            {
                // With throwOnError false, any failure, including a bad check code or a non-string
                // argument, gives an empty string.
                if (throwOnError)
                {
                    throw;
                }
                result = "";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AddCheckCode(object text)
        {
            // The code goes in front of the text, so "abc" becomes Md5Hex4("abc") followed by
            // "abc".
            return (string) Concat(InvokeMd5Hex4(text), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveCheckCode(object text)
        {
            // The first 4 characters are dropped without any check; text shorter than 4 characters
            // makes Substring throw.
            return (string) SubstringFrom(text, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasValidCheckCode(object text)
        {
            // Anything shorter than 4 characters cannot contain a check code, so it fails without
            // hashing.
            if (GetLength(text) < 4)
            {
                return false;
            }
            string body = (string) SubstringFrom(text, 4);
            // For "abcdXYZ" the body is "XYZ", and the check passes only if "abcd" equals
            // Md5Hex4("XYZ").
            return StringEquals(Substring(text, 0, 4), InvokeMd5Hex4(body));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeEncode(object text, object key)
        {
            return BP4siICcC1i(text, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeDecode(object text, object key)
        {
            return HkQsiXckNxV(text, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object array, RuntimeFieldHandle field)
        {
            RuntimeHelpers.InitializeArray((Array) array, field);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8()
        {
            return Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Substring(object text, int start, int length)
        {
            return ((string) text).Substring(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBytes(object encoding, object text)
        {
            return ((Encoding) encoding).GetBytes((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEncryptorWith(object algorithm, object key, object iv)
        {
            // Unlike CreateEncryptor, this passes the key and IV in directly instead of using the
            // ones set on the algorithm.
            return ((SymmetricAlgorithm) algorithm).CreateEncryptor((byte[]) key, (byte[]) iv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStream(object stream, object buffer, int offset, int count)
        {
            ((Stream) stream).Write((byte[]) buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushFinalBlock(object stream)
        {
            ((CryptoStream) stream).FlushFinalBlock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToArray(object stream)
        {
            // MemoryStream.ToArray works even after the stream is closed, which EncryptToStream
            // depends on.
            return ((MemoryStream) stream).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64String(object bytes)
        {
            return Convert.ToBase64String((byte[]) bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string) text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FromBase64String(object text)
        {
            return Convert.FromBase64String((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDecryptorWith(object algorithm, object key, object iv)
        {
            return ((SymmetricAlgorithm) algorithm).CreateDecryptor((byte[]) key, (byte[]) iv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(object encoding, object bytes)
        {
            return ((Encoding) encoding).GetString((byte[]) bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLength(object stream, long length)
        {
            ((Stream) stream).SetLength(length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object stream)
        {
            return ((Stream) stream).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object stream, object buffer, int offset, int count)
        {
            return ((Stream) stream).Read((byte[]) buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream) stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeEncryptWithKey(object text, object key)
        {
            return EncryptWithKey(text, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeTruncateByBytes(object text, int length, object suffix)
        {
            return TruncateByBytes(text, length, suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PadRight(object text, int width, char padding)
        {
            // PadRight leaves strings that are already at least width characters long unchanged.
            return ((string) text).PadRight(width, padding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKey(object algorithm, object key)
        {
            ((SymmetricAlgorithm) algorithm).Key = (byte[]) key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIv(object algorithm, object iv)
        {
            ((SymmetricAlgorithm) algorithm).IV = (byte[]) iv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEncryptor(object algorithm)
        {
            return ((SymmetricAlgorithm) algorithm).CreateEncryptor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformFinalBlock(object transform, object buffer, int offset, int count)
        {
            return ((ICryptoTransform) transform).TransformFinalBlock((byte[]) buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeDecryptWithKey(object text, object key)
        {
            return DecryptWithKey(text, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDecryptor(object algorithm)
        {
            return ((SymmetricAlgorithm) algorithm).CreateDecryptor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeSubstringByBytes(object text, int start, int length, object suffix)
        {
            return SubstringByBytes(text, start, length, suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMatch(object text, object pattern)
        {
            return Regex.IsMatch((string) text, (string) pattern);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultEncoding()
        {
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core, so byte-based truncation and MD5 results follow the runtime.
            return Encoding.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyArrayRange(object source, int sourceIndex, object destination, int destinationIndex, int length)
        {
            Array.Copy((Array) source, sourceIndex, (Array) destination, destinationIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeCreateEncryptStream(object stream, object key)
        {
            return CreateEncryptStream(stream, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeEncryptStream(object input, object output, object key)
        {
            return EncryptStream(input, output, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeCreateDecryptStream(object stream, object key)
        {
            return CreateDecryptStream(stream, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateMd5()
        {
            return MD5.Create();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeHash(object algorithm, object buffer)
        {
            return ((HashAlgorithm) algorithm).ComputeHash((byte[]) buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text)
        {
            return ((StringBuilder) builder).Append((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMd5Hex(object text)
        {
            return Md5Hex(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeHashRange(object algorithm, object buffer, int offset, int count)
        {
            return ((HashAlgorithm) algorithm).ComputeHash((byte[]) buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyArray(object source, object destination, int length)
        {
            Array.Copy((Array) source, (Array) destination, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeVerifyFile(object fileName)
        {
            return VerifyFile(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMd5HexOfBytes(object data, int offset, int count)
        {
            return Md5HexOfBytes(data, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAscii()
        {
            return Encoding.ASCII;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringRange(object encoding, object bytes, int index, int count)
        {
            return ((Encoding) encoding).GetString((byte[]) bytes, index, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // The string == operator is ordinal and case-sensitive, and two nulls compare equal.
            return (((string) first) == ((string) second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BytesToHex(object bytes)
        {
            return BitConverter.ToString((byte[]) bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string) text).Replace((string) oldValue, (string) newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeAddCheckCode(object text)
        {
            return AddCheckCode(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeScramble(object text)
        {
            // Pack passes the check-coded text here and then adds a check code to whatever comes
            // back.
            return KmsvsptetKwjJZnsvPi.Y92qIAtB64UF2rqaOjN.VOTsisuWSV8(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeHasValidCheckCode(object text)
        {
            return HasValidCheckCode(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeRemoveCheckCode(object text)
        {
            return RemoveCheckCode(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeUnscramble(object text)
        {
            // Unpack calls this after the outer check code has been verified and removed.
            return KmsvsptetKwjJZnsvPi.Y92qIAtB64UF2rqaOjN.qWQsig3Rboe(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeMd5Hex4(object text)
        {
            return Md5Hex4(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int start)
        {
            return ((string) text).Substring(start);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
        }
    }
}
