/*
 * Encrypts and decrypts strings, streams and files with RijndaelManaged under a key normalized to
 * 32 characters, and adds Base64, MD5 and SHA-256 helpers, an MD5 tail appended to files for
 * integrity checks, and a 4-character MD5-derived prefix that guards payload strings. Public
 * methods reach the framework through thin internal wrappers, so a call chain such as
 * EncryptTextWithPassphrase → EncryptWithKeyDelegate → EncryptWithKey → PadToLength → LeftByBytes
 * → SubstringByBytes is typical. Every Rijndael path reads the shared static initVector field, and
 * the passphrase variants also read defaultKey. Many public methods catch every exception and
 * return "", null or false instead of throwing.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Text.RegularExpressions;

namespace SecureText
{
    static partial class CryptoHelper
    {
        #region 字符串加密/解密
        /// <summary>
        /// Passes o and a looked-up string to DynamicGet and casts the result to string; any
        /// exception, including a failed cast, turns into "".
        /// </summary>
        public static string DecryptSafe(object o)
        {
            try
            {
                return (string)CryptoHelper.DynamicGet(o, ResourceHub.StringLookup.HXmL7Rp51Te(45668));
            }
            catch { return ""; }
        }

        /// <summary>
        /// Same contract as DecryptSafe, but goes through DynamicCall instead of DynamicGet;
        /// failures likewise return "".
        /// </summary>
        public static string DecryptSafeLegacy(object o)
        {
            try
            {
                return (string)CryptoHelper.DynamicCall(o, ResourceHub.StringLookup.HXmL7Rp51Te(45668));
            }
            catch { return ""; }
        }

        /// <summary>
        /// 字符串加密
        /// </summary>
        /// <param name="o">待加密字符串</param>
        /// <returns>加密后字符串</returns>
        public static string EncryptTextWithPassphrase(object o)
        {
            // Uses the shared defaultKey, so the Base64 it returns can be turned back by
            // DecryptTextWithPassphrase only while defaultKey and initVector hold the same values
            // for both calls.
            return (string)CryptoHelper.EncryptWithKeyDelegate(o, CryptoHelper.defaultKey);
        }

        /// <summary>
        /// 使用 Rijndael算法加密字符串
        /// </summary>
        /// <param name="src">待加密字符串(UTF-8)</param>
        /// <param name="key">加密密钥（32位字符串）</param>
        /// <returns>加密后字符串（Base64报文）</returns>
        public static string EncryptWithKey(object src, object key)
        {
            // Key normalization shared by all Rijndael methods: PadToLength cuts the key to at
            // most 32 bytes in the default encoding, then PadRightWith pads with spaces to 32
            // characters, e.g. "abc" becomes "abc" followed by 29 spaces.
            key = CryptoHelper.PadToLength(key, 32, "");
            key = CryptoHelper.PadRightWith(key, 32, ' ');
            RijndaelManaged m = new RijndaelManaged();
            // The first 32 characters are UTF-8 encoded into the key; an ASCII key gives exactly
            // 32 bytes, a 256-bit key. A key whose UTF-8 form has a size Rijndael does not accept
            // makes the Key setter throw, and this method does not catch it.
            CryptoHelper.SetKey(m, CryptoHelper.GetEncodedBytes(CryptoHelper.GetUtf8Encoding(), CryptoHelper.SubstringOf(key, 0, 32)));
            // Encryption and decryption both read this same static IV, so it must hold identical
            // bytes on both sides for a round trip.
            CryptoHelper.SetInitVector(m, CryptoHelper.initVector);
            // CreateEncryptor uses the Key and IV set above together with RijndaelManaged's
            // default mode and padding (CBC, PKCS7).
            object ObjEnc = CryptoHelper.CreateEncryptor2(m);
            byte[] data = (byte[])CryptoHelper.GetEncodedBytes(CryptoHelper.GetUtf8Encoding(), src);
            // The whole input is encrypted in one TransformFinalBlock call. Example: a 5-byte
            // UTF-8 string pads to one 16-byte block, which Base64 renders as 24 characters.
            return (string)CryptoHelper.ToBase64(CryptoHelper.TransformFinal(ObjEnc, data, 0, data.Length));
        }
        #endregion

        #region 使用 RijndaelManaged 解密字符串
        /// <summary>
        /// 字符串解密
        /// </summary>
        public static string DecryptTextWithPassphrase(object strSource)
        {
            // Counterpart of EncryptTextWithPassphrase; it uses the same defaultKey, and any
            // failure comes back as string.Empty from DecryptWithKey.
            return (string)CryptoHelper.DecryptWithKeyDelegate(strSource, CryptoHelper.defaultKey);
        }

        /// <summary>
        /// 解密由 <see cref="EncryptWithKey(object, object)"/> 方法加密的字符串
        /// </summary>
        /// <param name="src">待解密字符串（Base64报文）</param>
        /// <param name="key">加密密钥（32位字符串）</param>
        /// <returns>解密后字符串（UTF-8）</returns>
        public static string DecryptWithKey(object src, object key)
        {
            byte[] destBytes = null;
            try
            {
                // The key is normalized the same way as in EncryptWithKey, so text encrypted there
                // with the same key and IV decrypts here.
                key = CryptoHelper.PadToLength(key, 32, "");
                key = CryptoHelper.PadRightWith(key, 32, ' ');
                RijndaelManaged m = new RijndaelManaged();
                CryptoHelper.SetKey(m, CryptoHelper.GetEncodedBytes(CryptoHelper.GetUtf8Encoding(), key));
                CryptoHelper.SetInitVector(m, CryptoHelper.initVector);
                object ObjDec = CryptoHelper.CreateDecryptor2(m);
                // Invalid Base64, a wrong key or bad padding throw inside this try and end as
                // string.Empty. Callers therefore cannot tell a failure apart from a genuinely
                // empty plaintext.
                byte[] srcBytes = (byte[])CryptoHelper.FromBase64(src);
                destBytes = (byte[])CryptoHelper.TransformFinal(ObjDec, srcBytes, 0, srcBytes.Length);
                return (string)CryptoHelper.BytesToString(CryptoHelper.GetUtf8Encoding(), destBytes);
            }
            catch { return string.Empty; }
        }
        #endregion

        /// <summary>
        /// The second argument is used as a length with start 0, so LeftByBytes(s, 32, "") returns
        /// at most the first 32 bytes of s, decoded again, followed by delimit.
        /// </summary>
        private static string LeftByBytes(object src, int byteStart, object delimit)
        {
            return CryptoHelper.SubstringByBytes(src, 0, byteStart, delimit);
        }

        /// <summary>
        /// When src matches either looked-up pattern, it slices by characters rather than bytes.
        /// Otherwise it cuts src's bytes in the default encoding without splitting a two-byte
        /// character, and appends delimit only when text was actually cut off.
        /// </summary>
        private static string SubstringByBytes(object src, int byteStart, int byteLength, object delimit)
        {
            if (CryptoHelper.RegexMatches(src, ResourceHub.StringLookup.HXmL7Rp51Te(67022))
                || CryptoHelper.RegexMatches(src, ResourceHub.StringLookup.HXmL7Rp51Te(67038)))
            {
                int strLen = CryptoHelper.GetStringLength(src);
                if (byteStart < strLen)
                {
                    // The length is clipped to the end of the string. Example: a 10-character src
                    // with byteStart 8 and byteLength 5 gives 13 > 10, so it returns Substring(8,
                    // 2).
                    return (string)CryptoHelper.SubstringOf(src, byteStart, byteLength + byteStart > strLen ? strLen - byteStart : byteLength);
                }
                return string.Empty;
            }
            if (byteLength <= 0) return string.Empty;
            // Encoding.Default is the system ANSI code page on .NET Framework. The high-byte logic
            // below treats every byte above 127 as half of a two-byte character.
            byte[] bSrc = (byte[])CryptoHelper.GetEncodedBytes(CryptoHelper.GetDefaultEncoding(), src);// 默认是系统当前的编码方式。
            if (byteStart >= bSrc.Length) return string.Empty;
            int end;
            // If the range reaches the end, it takes the rest and clears delimit, so no suffix is
            // appended to uncut text. Example: 20 bytes with start 0 and length 32 give end 20,
            // length 20 and delimit "".
            if (byteStart + byteLength >= bSrc.Length)
            {
                end = bSrc.Length;
                byteLength = bSrc.Length - byteStart;
                delimit = "";
            }
            else
            {
                end = byteStart + byteLength;
            }
            // flags[pos] records the byte's place in a run of high bytes: 0 for a byte up to 127,
            // 1 for the first byte of a pair, 2 for the second.
            int[] flags = new int[byteLength];
            int flag = 0;
            // Example: bytes 41 B0 A1 B0 give flags 0, 1, 2, 1, because the counter wraps from 3
            // back to 1 so that each pair restarts.
            for (int pos = byteStart; pos < end; pos++)
            {
                if (bSrc[pos] > 127)
                {
                    flag++;
                    if (flag == 3) flag = 1;
                }
                else
                {
                    flag = 0;
                }
                flags[pos] = flag;
            }
            // 截断位置落在双字节字符的首字节时补齐
            if (bSrc[end - 1] > 127 && flags[byteLength - 1] == 1)
            {
                // With the example above and length 4, the last flag is 1, so the length grows to
                // 5 and the pair's second byte is kept. The result can therefore be one byte
                // longer than requested.
                byteLength++;
            }
            byte[] bClone = new byte[byteLength];
            // Copies the chosen bytes, decodes them with the same default encoding, and appends
            // delimit.
            CryptoHelper.CopyBytes(bSrc, byteStart, bClone, 0, byteLength);
            return (string)CryptoHelper.ConcatStrings(CryptoHelper.BytesToString(CryptoHelper.GetDefaultEncoding(), bClone), delimit);
        }

        #region 使用 RijndaelManaged 加密流
        /// <summary>
        /// 使用 RijndaelManaged算法用指定的密钥<paramref name="key"/>加密流
        /// <remarks>在流关闭前，【必须】执行 <see cref="CryptoStream.FlushFinalBlock"/>方法确保所有缓冲中的数据写入到流中。如果流为读取则不会生成数据。</remarks>
        /// </summary>
        /// <param name="baseStream">基础流</param>
        /// <param name="key">密钥（32位字符串）</param>
        public static CryptoStream CreateEncryptStream(object baseStream, object key)
        {
            // Same key normalization as EncryptWithKey. The returned stream is in Write mode:
            // plaintext written to it is encrypted into baseStream, and the final padded block is
            // written only by FlushFinalBlock or Close.
            key = CryptoHelper.PadToLength(key, 32, "");
            key = CryptoHelper.PadRightWith(key, 32, ' ');
            RijndaelManaged m = new RijndaelManaged();
            CryptoHelper.SetKey(m, CryptoHelper.GetEncodedBytes(CryptoHelper.GetUtf8Encoding(), key));
            CryptoHelper.SetInitVector(m, CryptoHelper.initVector);
            ICryptoTransform ObjEnc = (ICryptoTransform)CryptoHelper.CreateEncryptor2(m);
            // Closing this CryptoStream also closes baseStream, which the callers below rely on.
            return new CryptoStream((Stream)baseStream, ObjEnc, CryptoStreamMode.Write);
        }
        /// <summary>
        /// 直接 <see cref="CryptoStream.Write"/>方法加密流
        /// </summary>
        /// <param name="srcStream">源流</param>
        /// <param name="destStream">目标流</param>
        /// <param name="key">密钥（32位字符串）</param>
        public static bool TryEncryptToStream(object srcStream, object destStream, object key)
        {
            try
            {
                // Reads the whole source in one Read call into a buffer sized by Length, starting
                // at its current position, so the source must support Length.
                Stream s = (Stream)srcStream;
                CryptoStream cEncStream = (CryptoStream)CryptoHelper.WrapEncryptStream(destStream, key);
                byte[] bSrc = new byte[CryptoHelper.GetStreamLength(s)];
                CryptoHelper.ReadBytes(s, bSrc, 0, bSrc.Length);
                CryptoHelper.WriteBytes(cEncStream, bSrc, 0, bSrc.Length);
                // Closing the CryptoStream flushes the final block and closes destStream too; the
                // source is closed next. Any exception on the way gives false.
                CryptoHelper.CloseStream(cEncStream);
                CryptoHelper.CloseStream(s);
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region 使用 RijndaelManaged 解密流
        /// <summary>
        /// 将指定的源流<paramref name="srcStream"/>加密为在内存的目标流
        /// </summary>
        /// <param name="srcStream">源流</param>
        /// <param name="key">密钥（32位字符串）</param>
        /// <returns>仍在内存的目标流（源流的副本）</returns>
        public static Stream EncryptToMemory(object srcStream, object key)
        {
            // The initial capacity is the plaintext length; the MemoryStream grows as needed
            // because the ciphertext can be up to one block longer.
            MemoryStream destStream = new MemoryStream((int)CryptoHelper.GetStreamLength(srcStream));
            if (!CryptoHelper.WriteEncryptedStream(srcStream, destStream, key))
            {
                return null;
            }
            // destStream has already been closed through the CryptoStream, but
            // MemoryStream.ToArray still works after Close. The copy is wrapped in a fresh, open
            // stream positioned at 0.
            return new MemoryStream((byte[])CryptoHelper.ToByteArray(destStream));
        }
        /// <summary>
        /// 将指定的源流<paramref name="srcStream"/>解密为在内存的目标 <see cref="MemoryStream"/>，并在解密成功后关闭原流。
        /// </summary>
        /// <param name="srcStream">原流</param>
        /// <param name="key">密钥（32位字符串）</param>
        public static Stream DecryptToMemory(object srcStream, object key)
        {
            try
            {
                Stream baseStream = (Stream)srcStream;
                // The capacity is the ciphertext length, which is an upper bound for the
                // plaintext; the stream can still grow.
                MemoryStream destStream = new MemoryStream((int)CryptoHelper.GetStreamLength(baseStream));
                CryptoStream cDecStream = (CryptoStream)CryptoHelper.WrapDecryptStream(baseStream, key);
                byte[] buffer = new byte[1024];
                int sz = 0;
                // Decrypts in 1024-byte chunks until Read returns 0; the last pass writes 0 bytes,
                // which has no effect. A wrong key usually surfaces here as a padding error on the
                // final block, and the method then returns null.
                do
                {
                    sz = CryptoHelper.ReadBytes(cDecStream, buffer, 0, buffer.Length);
                    CryptoHelper.WriteBytes(destStream, buffer, 0, sz);
                } while (sz > 0);
                CryptoHelper.CloseStream(cDecStream);
                // Closing cDecStream already closed baseStream, and closing a closed stream again
                // has no effect.
                CryptoHelper.CloseStream(baseStream);
                // The position is reset so the caller reads the plaintext from the beginning.
                destStream.Position = 0;
                return destStream;
            }
            catch { return null; }
        }

        /// <summary>
        /// 使用 RijndaelManaged算法用指定的密钥<paramref name="key"/>解密流
        /// <remarks>在流关闭前，【必须】执行 <see cref="CryptoStream.FlushFinalBlock"/>方法确保所有缓冲中的数据写入到流中。如果流为读取则不会生成数据。</remarks>
        /// </summary>
        /// <param name="baseStream">基础流</param>
        /// <param name="key">密钥</param>
        public static CryptoStream CreateDecryptStream(object baseStream, object key)
        {
            // Same key normalization as the encrypt side. The returned stream is in Read mode:
            // reading from it pulls ciphertext from baseStream and yields plaintext.
            key = CryptoHelper.PadToLength(key, 32, "");
            key = CryptoHelper.PadRightWith(key, 32, ' ');
            RijndaelManaged m = new RijndaelManaged();
            CryptoHelper.SetKey(m, CryptoHelper.GetEncodedBytes(CryptoHelper.GetUtf8Encoding(), key));
            CryptoHelper.SetInitVector(m, CryptoHelper.initVector);
            ICryptoTransform ObjDec = (ICryptoTransform)CryptoHelper.CreateDecryptor2(m);
            return new CryptoStream((Stream)baseStream, ObjDec, CryptoStreamMode.Read);
        }
        #endregion

        #region 文件加密/解密
        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="srcPath">源文件（待加密）</param>
        /// <param name="destPath">目标文件（加密后）</param>
        /// <param name="key">加密密钥</param>
        public static bool TryEncryptFile(object srcPath, object destPath, object key)
        {
            try
            {
                // FileMode.Open requires the source to exist, and FileMode.Create creates or
                // truncates the destination; the whole source file is held in memory.
                FileStream s = new FileStream((string)srcPath, FileMode.Open);
                FileStream d = new FileStream((string)destPath, FileMode.Create);
                object cEncStream = CryptoHelper.WrapEncryptStream(d, key);
                byte[] bSrc = new byte[CryptoHelper.GetStreamLength(s)];
                CryptoHelper.ReadBytes(s, bSrc, 0, bSrc.Length);
                CryptoHelper.WriteBytes(cEncStream, bSrc, 0, bSrc.Length);
                // Closing the CryptoStream writes the final block and closes d, so the later close
                // of d has no effect.
                CryptoHelper.CloseStream(cEncStream);
                CryptoHelper.CloseStream(s);
                CryptoHelper.CloseStream(d);
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 解密经过加密的文件
        /// </summary>
        /// <param name="srcPath">源文件（Path）</param>
        /// <param name="destPath">目标文件（Path）</param>
        /// <param name="key">密钥</param>
        public static bool TryDecryptFile(object srcPath, object destPath, object key)
        {
            // The streams are declared outside the try so the catch can close whatever was opened.
            FileStream s = null;
            FileStream d = null;
            try
            {
                s = new FileStream((string)srcPath, FileMode.Open);
                // The destination is created or truncated before any decryption, so a failed
                // decrypt leaves it empty or partly written.
                d = new FileStream((string)destPath, FileMode.Create);
                object cDecStream = CryptoHelper.WrapDecryptStream(s, key);
                byte[] buffer = new byte[1024];
                int sz = 0;
                // Plaintext is copied in 1024-byte chunks until the CryptoStream reports end of
                // data.
                while ((sz = CryptoHelper.ReadBytes(cDecStream, buffer, 0, buffer.Length)) > 0)
                {
                    CryptoHelper.WriteBytes(d, buffer, 0, sz);
                }
                CryptoHelper.CloseStream(cDecStream);
                CryptoHelper.CloseStream(s);
                CryptoHelper.CloseStream(d);
            }
            catch
            {
                if (s != null) CryptoHelper.CloseStream(s);
                if (d != null) CryptoHelper.CloseStream(d);
                return false;
            }
            return true;
        }
        #endregion

        #region 使用 默认实现的Rijndael加密/解密 MD5/SHA256 哈希

        /// <summary>
        /// Base64编码字符串
        /// </summary>
        /// <param name="o">待编码字符串</param>
        /// <returns>编码后字符串（Base64）</returns>
        public static string EncodeBase64Text(object o)
        {
            // Example: "ab" encodes to bytes 61 62 and then to "YWI=".
            return (string)CryptoHelper.ToBase64(CryptoHelper.GetEncodedBytes(CryptoHelper.GetUtf8Encoding(), o));
        }

        /// <summary>
        /// Base64解码字符串
        /// </summary>
        /// <param name="o">Base64字符串</param>
        /// <returns>解码后字符串</returns>
        public static string DecodeBase64Text(object o)
        {
            // Invalid Base64 throws a FormatException here; it is not caught.
            byte[] by = (byte[])CryptoHelper.FromBase64(o);
            return (string)CryptoHelper.BytesToString(CryptoHelper.GetUtf8Encoding(), by);
        }


        /// <summary>       
        /// 按字节位加密字符       
        /// </summary>       
        /// <param name="o">未加密字符</param>       
        /// <returns>加密后的字符串</returns>       
        public static string Md5ToDigitString(object o)
        {
            // Hashes the default-encoding bytes with MD5 and appends each of the 16 hash bytes
            // formatted with the looked-up format string. The ExtractChecksum methods below slice
            // this string from index 8, so it must be at least 24 characters long for the
            // 16-character slice.
            byte[] b = (byte[])CryptoHelper.ComputeHashBytes(CryptoHelper.CreateMd5(), CryptoHelper.GetEncodedBytes(CryptoHelper.GetDefaultEncoding(), o));
            StringBuilder ret = new StringBuilder();
            for (int i = 0; i < b.Length; i++)
            {
                CryptoHelper.AppendText(ret, b[i].ToString(ResourceHub.StringLookup.HXmL7Rp51Te(67054)));
            }
            return ret.ToString();
        }



        /// <summary>   
        /// 使用MD5<para>（16-位）</para>。
        /// </summary>   
        /// <param name="o">明文</param>   
        /// <returns>密文</returns>  
        public static string ExtractChecksum16(object o)
        {
            // Returns characters 8 to 23 of Md5ToDigitString(o).
            return (string)CryptoHelper.SubstringOf(CryptoHelper.DigitStringOf(o), 8, 16);
        }

        /// <summary>   
        /// 使用MD5<para>（8-位）</para>。
        /// </summary>   
        /// <param name="o">明文</param>   
        /// <returns>密文</returns>  
        public static string ExtractChecksum8(object o)
        {
            // Returns characters 8 to 15 of Md5ToDigitString(o).
            return (string)CryptoHelper.SubstringOf(CryptoHelper.DigitStringOf(o), 8, 8);
        }

        /// <summary>   
        /// 使用MD5<para>（4-位）</para>。
        /// </summary>   
        /// <param name="o">明文</param>   
        /// <returns>密文</returns>  
        public static string ExtractChecksum4(object o)
        {
            // Returns characters 8 to 11 of Md5ToDigitString(o); BuildChecksumPrefix and
            // CheckPayloadHeader use this 4-character value.
            return (string)CryptoHelper.SubstringOf(CryptoHelper.DigitStringOf(o), 8, 4);
        }

        /// <summary>       
        /// MD5哈希，按字节转为字符      
        /// </summary>       
        /// <param name="o">未加密字符</param>       
        /// <returns>加密后的字符串</returns>       
        public static string Md5ToCharString(object o)
        {
            //使用缺省的MD5构造 
            byte[] srcData = (byte[])CryptoHelper.GetEncodedBytes(CryptoHelper.GetDefaultEncoding(), o);
            // Hashes the whole default-encoding byte array with a new MD5 provider.
            byte[] md5data = (byte[])CryptoHelper.ComputeHashRange(new MD5CryptoServiceProvider(), srcData, 0, srcData.Length);
            char[] cMd5Data = new char[md5data.Length];
            // Array.Copy widens each hash byte into one char, so the result is a 16-character
            // string of code points 0 to 255, not readable digits.
            CryptoHelper.CopyArray(md5data, cMd5Data, md5data.Length);
            return new string(cMd5Data);
        }
        #endregion

        #region 文件Hash32校验 -- 可用于完整性/重复性判断
        /// <summary>
        /// 计算文件校验值（MD5）并写入文件末尾
        /// </summary>
        /// <param name="filePath">目标文件</param>
        /// <returns>是否成功</returns>
        public static bool TryRewriteFileWithHash(object filePath)
        {
            // The check runs before the file is opened. A file whose last 32 bytes do not match
            // the hash of the rest counts as untagged, so its old tail, if any, is hashed as
            // content and a new tail is appended after it.
            bool bNoHash = !CryptoHelper.HasIntegrityTail(filePath);
            try
            {
                FileStream s = new FileStream((string)filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] bHash = new byte[CryptoHelper.GetStreamLength(s)];
                // The whole file, including any existing tail, is read into memory.
                CryptoHelper.ReadBytes(s, bHash, 0, (int)CryptoHelper.GetStreamLength(s));
                CryptoHelper.CloseStream(s);
                if (bNoHash)
                {
                    // The hash covers every byte read and is stored as ASCII text, which
                    // VerifyFileIntegrity later reads back as the last 32 bytes.
                    string strHashCode = (string)CryptoHelper.Md5Hex(bHash, 0, bHash.Length);
                    byte[] bFlag = (byte[])CryptoHelper.GetEncodedBytes(CryptoHelper.GetAsciiEncoding(), strHashCode);
                    FileStream md = new FileStream((string)filePath, FileMode.Open, FileAccess.ReadWrite);
                    // Opening in ReadWrite mode starts at position 0, so the content is written
                    // back over itself and the tail lands after it; the file grows by the tail's
                    // length.
                    CryptoHelper.WriteBytes(md, bHash, 0, bHash.Length);
                    CryptoHelper.WriteBytes(md, bFlag, 0, bFlag.Length);
                    CryptoHelper.CloseStream(md);
                }
                else
                {
                    FileStream md = new FileStream((string)filePath, FileMode.Open, FileAccess.ReadWrite);
                    // Only the unchanged bytes, tail included, are written back, so an already
                    // tagged file ends up with the same content.
                    CryptoHelper.WriteBytes(md, bHash, 0, bHash.Length);
                    CryptoHelper.CloseStream(md);
                }
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 检查受完整性校验保护的文件
        /// </summary>
        /// <param name="filePath">目标文件</param>
        /// <returns>文件未修改</returns>
        public static bool VerifyFileIntegrity(object filePath)
        {
            try
            {
                FileStream s = new FileStream((string)filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] bHash = new byte[CryptoHelper.GetStreamLength(s)];
                // Reads the whole file; the last 32 bytes are taken as the stored tail.
                CryptoHelper.ReadBytes(s, bHash, 0, (int)CryptoHelper.GetStreamLength(s));
                CryptoHelper.CloseStream(s);
                // Example: for a 100-byte file, bytes 0 to 67 are hashed and bytes 68 to 99 are
                // decoded as ASCII text for the comparison. A file shorter than 32 bytes gives a
                // negative count, throws, and returns false.
                object bContent = CryptoHelper.Md5Hex(bHash, 0, bHash.Length - 32);
                object strFlags = CryptoHelper.DecodeBytes(CryptoHelper.GetAsciiEncoding(), bHash, bHash.Length - 32, 32);
                return CryptoHelper.StringsEqual(bContent, strFlags);
            }
            catch { return false; }
        }

        /// <summary>
        /// 计算Data报文的Hash值（MD5）
        /// </summary>
        /// <param name="bSrc">Data报文</param>
        /// <param name="byteStart">起始位置</param>
        /// <param name="byteLength">长度</param>
        private static string ComputeMd5Hex(object bSrc, int byteStart, int byteLength)
        {
            // BitConverter.ToString writes two uppercase hex digits per byte separated by hyphens;
            // every occurrence of the looked-up string is then replaced with "".
            return (string)CryptoHelper.ReplaceText(CryptoHelper.BytesToHyphenString(CryptoHelper.ComputeHashRange(new MD5CryptoServiceProvider(), bSrc, byteStart, byteLength)), ResourceHub.StringLookup.HXmL7Rp51Te(46788), "");
        }
        #endregion

        #region 字符串/密码 Hash32 某硬件认证加密
        /// <summary>
        /// SHA256加密字符串
        /// </summary>
        /// <param name="o">明文</param>
        /// <returns>生成的密文</returns>
        public static string Sha256Base64(object o)
        {
            //实例化覆盖算法中默认安全哈希 (SHA) 算法的实现。
            var bytes = (byte[])CryptoHelper.GetEncodedBytes(CryptoHelper.GetUtf8Encoding(), o);
            // SHA-256 produces 32 bytes, so the Base64 result is always 44 characters long.
            return (string)CryptoHelper.ToBase64(CryptoHelper.ComputeHashBytes(new SHA256Managed(), bytes));

        }

        public static string BuildDoubleFingerprint(object o)
        {
            // Prefixes o with its checksum, passes that through ExternalTransform, and prefixes
            // the result again. TryDecodePayload undoes these steps in reverse order.
            return (string)CryptoHelper.BuildFingerprint(CryptoHelper.ExternalTransform(CryptoHelper.BuildFingerprint(o)));

        }


        /// <summary>
        /// 校验并解码带校验前缀的字符串
        /// </summary>
        /// <param name="o">源字符串</param>
        /// <param name="raiseException"> 抛异常则终止 不抛出异常则返回 ""</param>
        /// <returns>解码后字符串</returns>
        public static string TryDecodePayload(object o, bool raiseException)
        {
            string strDest = null;
            try
            {
                string strSource = (string)o;
                // Only the outer prefix is verified; after ExternalDecode, the inner prefix is
                // stripped without being checked. A failed check throws with a looked-up message,
                // which the catch rethrows or turns into "".
                if (CryptoHelper.IsValidPayload(strSource))
                {
                    strDest = (string)CryptoHelper.StripPayloadPrefix(CryptoHelper.ExternalDecode(CryptoHelper.StripPayloadPrefix(strSource)));
                }
                else throw new Exception(ResourceHub.StringLookup.HXmL7Rp51Te(67062));
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace, whether it
                // came from the header check or from a cast or decode failure.
                if (raiseException) throw;
                else strDest = "";
            }
            return strDest;
        }

        /// <summary>
        /// 在字符串前加4位MD5校验码
        /// </summary>
        /// <param name="o">明文</param>
        /// <returns>特征码值</returns>
        public static string BuildChecksumPrefix(object o)
        {
            // Example: "hello" becomes ExtractChecksum4("hello") followed by "hello", four
            // characters longer than the input.
            return (string)CryptoHelper.ConcatStrings(CryptoHelper.ReadChecksumSegment(o), o);
        }

        /// <summary>
        /// 去掉字符串前4位
        /// </summary>
        /// <param name="o">源字符串</param>
        /// <returns>去掉前4位后的字符串</returns>
        public static string StripPrefix(object o)
        {
            // An input shorter than 4 characters makes Substring throw.
            return (string)CryptoHelper.SubstringFrom(o, 4);
        }

        /// <summary>
        /// 验证字符串前4位校验码
        /// </summary>
        /// <param name="o">带校验码的字符串</param>
        /// <returns>是否有效</returns>
        public static bool CheckPayloadHeader(object o)
        {
            bool bRes = false;
            // Inputs shorter than 4 characters are rejected here before any Substring call.
            if (CryptoHelper.GetStringLength(o) >= 4)
            {
                // strCrc holds the text after the prefix; it is hashed again and compared with the
                // first 4 characters.
                string strCrc = (string)CryptoHelper.SubstringFrom(o, 4);
                // Example: "abcdXYZ" is valid only if "abcd" equals ExtractChecksum4("XYZ"). An
                // input of exactly 4 characters is checked against the checksum of the empty
                // string.
                if (CryptoHelper.StringsEqual(CryptoHelper.SubstringOf(o, 0, 4), CryptoHelper.ReadChecksumSegment(strCrc)))
                {
                    bRes = true;
                }
            }
            return bRes;
        }
        #endregion

        internal static object DynamicGet(object value, object key)
        {
            return sDjLTZDZy3x(value, key);
        }

        internal static object DynamicCall(object value, object key)
        {
            return OYXLThN92MC(value, key);
        }

        /// <summary>
        /// The internal members from here on are one-line wrappers that cast their object arguments
        /// to framework types; an argument of the wrong runtime type throws InvalidCastException at
        /// the cast.
        /// </summary>
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static object SubstringOf(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        internal static object GetEncodedBytes(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        internal static object CreateEncryptorWithIV(object algorithm, object key, object iv)
        {
            return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
        }

        internal static void WriteBytes(object stream, object buffer, int offset, int count)
        {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }

        internal static void FlushCryptoStream(object stream)
        {
            ((CryptoStream)stream).FlushFinalBlock();
        }

        internal static object ToByteArray(object stream)
        {
            return ((MemoryStream)stream).ToArray();
        }

        internal static object ToBase64(object bytes)
        {
            return Convert.ToBase64String((byte[])bytes);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object FromBase64(object text)
        {
            return Convert.FromBase64String((string)text);
        }

        internal static object CreateDecryptorWithIV(object algorithm, object key, object iv)
        {
            return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv);
        }

        internal static object BytesToString(object encoding, object bytes)
        {
            return ((Encoding)encoding).GetString((byte[])bytes);
        }

        internal static void SetStreamLength(object stream, long length)
        {
            ((Stream)stream).SetLength(length);
        }

        internal static long GetStreamLength(object stream)
        {
            return ((Stream)stream).Length;
        }

        internal static int ReadBytes(object stream, object buffer, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        internal static object EncryptWithKeyDelegate(object src, object key)
        {
            return EncryptWithKey(src, key);
        }

        /// <summary>
        /// It truncates rather than pads: LeftByBytes keeps at most length bytes in the default
        /// encoding, and PadRightWith adds the padding afterwards.
        /// </summary>
        internal static object PadToLength(object src, int length, object delimit)
        {
            return LeftByBytes(src, length, delimit);
        }

        internal static object PadRightWith(object text, int totalWidth, char paddingChar)
        {
            // PadRight returns strings already at totalWidth or longer unchanged.
            return ((string)text).PadRight(totalWidth, paddingChar);
        }

        internal static void SetKey(object algorithm, object key)
        {
            ((SymmetricAlgorithm)algorithm).Key = (byte[])key;
        }

        internal static void SetInitVector(object algorithm, object iv)
        {
            ((SymmetricAlgorithm)algorithm).IV = (byte[])iv;
        }

        internal static object CreateEncryptor2(object algorithm)
        {
            return ((SymmetricAlgorithm)algorithm).CreateEncryptor();
        }

        /// <summary>
        /// TransformFinalBlock processes the whole range, including final padding, in one call.
        /// </summary>
        internal static object TransformFinal(object transform, object buffer, int offset, int count)
        {
            return ((ICryptoTransform)transform).TransformFinalBlock((byte[])buffer, offset, count);
        }

        internal static object DecryptWithKeyDelegate(object src, object key)
        {
            return DecryptWithKey(src, key);
        }

        internal static object CreateDecryptor2(object algorithm)
        {
            return ((SymmetricAlgorithm)algorithm).CreateDecryptor();
        }

        /// <summary>
        /// Exposes SubstringByBytes with an arbitrary start, unlike LeftByBytes, which always
        /// starts at 0.
        /// </summary>
        internal static object ReadSegment(object src, int byteStart, int byteLength, object delimit)
        {
            return SubstringByBytes(src, byteStart, byteLength, delimit);
        }

        internal static bool RegexMatches(object input, object pattern)
        {
            return Regex.IsMatch((string)input, (string)pattern);
        }

        internal static object GetDefaultEncoding()
        {
            // On .NET Framework this is the machine's ANSI code page, so byte-based results from
            // SubstringByBytes and the MD5 digit strings depend on system settings.
            return Encoding.Default;
        }

        internal static void CopyBytes(object source, int sourceIndex, object dest, int destIndex, int length)
        {
            Array.Copy((Array)source, sourceIndex, (Array)dest, destIndex, length);
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object WrapEncryptStream(object baseStream, object key)
        {
            return CreateEncryptStream(baseStream, key);
        }

        internal static bool WriteEncryptedStream(object srcStream, object destStream, object key)
        {
            return TryEncryptToStream(srcStream, destStream, key);
        }

        internal static object WrapDecryptStream(object baseStream, object key)
        {
            return CreateDecryptStream(baseStream, key);
        }

        internal static object CreateMd5()
        {
            return MD5.Create();
        }

        internal static object ComputeHashBytes(object algorithm, object bytes)
        {
            return ((HashAlgorithm)algorithm).ComputeHash((byte[])bytes);
        }

        internal static object AppendText(object builder, object text)
        {
            return ((StringBuilder)builder).Append((string)text);
        }

        internal static object DigitStringOf(object o)
        {
            return Md5ToDigitString(o);
        }

        internal static object ComputeHashRange(object algorithm, object bytes, int offset, int count)
        {
            return ((HashAlgorithm)algorithm).ComputeHash((byte[])bytes, offset, count);
        }

        internal static void CopyArray(object source, object dest, int length)
        {
            Array.Copy((Array)source, (Array)dest, length);
        }

        /// <summary>
        /// Returns true only when the file's last 32 bytes equal the hash text of the bytes before
        /// them; unreadable or short files give false.
        /// </summary>
        internal static bool HasIntegrityTail(object filePath)
        {
            return VerifyFileIntegrity(filePath);
        }

        internal static object Md5Hex(object bytes, int byteStart, int byteLength)
        {
            return ComputeMd5Hex(bytes, byteStart, byteLength);
        }

        internal static object GetAsciiEncoding()
        {
            return Encoding.ASCII;
        }

        internal static object DecodeBytes(object encoding, object bytes, int index, int count)
        {
            return ((Encoding)encoding).GetString((byte[])bytes, index, count);
        }

        internal static bool StringsEqual(object first, object second)
        {
            // Uses ordinal string equality; two nulls compare as equal.
            return (string)first == (string)second;
        }

        internal static object BytesToHyphenString(object bytes)
        {
            return BitConverter.ToString((byte[])bytes);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object BuildFingerprint(object o)
        {
            return BuildChecksumPrefix(o);
        }

        internal static object ExternalTransform(object o)
        {
            return ExternalCodec.Q5ZLTR1tQdd(o);
        }

        internal static bool IsValidPayload(object o)
        {
            return CheckPayloadHeader(o);
        }

        internal static object StripPayloadPrefix(object o)
        {
            return StripPrefix(o);
        }

        internal static object ExternalDecode(object o)
        {
            return ExternalCodec.kFiLT3ZJs9f(o);
        }

        internal static object ReadChecksumSegment(object o)
        {
            return ExtractChecksum4(o);
        }

        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// Key text used by the passphrase methods; it goes through the same 32-character
        /// normalization as any other key.
        /// </summary>
        static readonly object defaultKey;

        /// <summary>
        /// IV assigned to every Rijndael instance in this class. Its length must match the 128-bit
        /// default block size, or the IV setter throws.
        /// </summary>
        static object initVector;

    }
}
