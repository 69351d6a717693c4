using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace SecureStrings
{
    internal static partial class AesCipher
    {
        private static readonly string DefaultKey;
        private static byte[] DefaultIv;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMemberText(object a)
        {
            try
            {
                return (string)ReadMemberValue(a, ResourceStrings.StringTable.GetString(37100));
            }
            catch { return ""; }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPropertyText(object a)
        {
            try
            {
                return (string)ReadPropertyValue(a, ResourceStrings.StringTable.GetString(37100));
            }
            catch { return ""; }
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncryptText(object a)
        {
            return EncryptWithKey(a, DefaultKey);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncryptWithKey(object inputData, object Ciphering_PASSWORD)
        {
            string password = TruncateToBytes(Ciphering_PASSWORD, 32, "");
            password = password.PadRight(32, ' ');

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = Encoding.UTF8.GetBytes(password.Substring(0, 32));
            RijndaelCipher.IV = DefaultIv;
            ICryptoTransform Transform = RijndaelCipher.CreateEncryptor();

            byte[] Buffer = Encoding.UTF8.GetBytes((string)inputData);
            return Convert.ToBase64String(Transform.TransformFinalBlock(Buffer, 0, Buffer.Length));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecryptText(object inputData)
        {
            return DecryptWithKey(inputData, DefaultKey);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecryptWithKey(object inputData, object Ciphering_PASSWORD)
        {
            try
            {
                string password = TruncateToBytes(Ciphering_PASSWORD, 32, "");
                password = password.PadRight(32, ' ');

                RijndaelManaged RijndaelCipher = new RijndaelManaged();
                RijndaelCipher.Key = Encoding.UTF8.GetBytes(password);
                RijndaelCipher.IV = DefaultIv;
                ICryptoTransform Transform = RijndaelCipher.CreateDecryptor();

                byte[] Buffer = Convert.FromBase64String((string)inputData);

                byte[] De = Transform.TransformFinalBlock(Buffer, 0, Buffer.Length);

                return Encoding.UTF8.GetString(De);
            }
            catch
            {
                return string.Empty;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string TruncateToBytes(object input, int count, object suffix)
        {
            return SliceByBytes(input, 0, count, suffix);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string SliceByBytes(object input, int index, int count, object suffix)
        {
            string text = (string)input;
            string tail = (string)suffix;
            byte[] arrySource = null;
            int nrIdx = 0;
            int endIdx = 0;
            int[] arryAscii = null;
            int asciiIdx = 0;
            byte[] arryDec = null;

            if (Regex.IsMatch(text, ResourceStrings.StringTable.GetString(58494))
                || Regex.IsMatch(text, ResourceStrings.StringTable.GetString(58510)))
            {
                if (index < text.Length)
                {
                    return text.Substring(index, count + index > text.Length ? text.Length - index : count);
                }
                return string.Empty;
            }

            if (count <= 0)
            {
                return string.Empty;
            }

            arrySource = Encoding.Default.GetBytes(text);
            if (arrySource.Length <= index)
            {
                return string.Empty;
            }

            endIdx = arrySource.Length;
            if (arrySource.Length <= index + count)
            {
                count = arrySource.Length - index;
                tail = "";
            }
            else
            {
                endIdx = count + index;
            }

            arryAscii = new int[count];
            asciiIdx = 0;
            nrIdx = index;

            while (nrIdx < endIdx)
            {
                if (arrySource[nrIdx] > 127) //非ASCII码
                {
                    asciiIdx++;
                    if (asciiIdx == 3)
                    {
                        asciiIdx = 1;
                    }
                }
                else//ASCII码
                {
                    asciiIdx = 0;
                }
                arryAscii[nrIdx] = asciiIdx;
                nrIdx++;
            }

            if (arrySource[endIdx - 1] > 127 && arryAscii[count - 1] == 1)
            {
                count++;
            }

            arryDec = new byte[count];
            Array.Copy(arrySource, index, arryDec, 0, count);
            return Encoding.Default.GetString(arryDec) + tail;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CryptoStream CreateEncryptStream(object fsOut, object Ciphering_PASSWORD)
        {
            string password = TruncateToBytes(Ciphering_PASSWORD, 32, "");
            password = password.PadRight(32, ' ');
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = Encoding.UTF8.GetBytes(password);
            RijndaelCipher.IV = DefaultIv;
            ICryptoTransform Transform = RijndaelCipher.CreateEncryptor();
            return (new System.Security.Cryptography.CryptoStream((Stream)fsOut, Transform, System.Security.Cryptography.CryptoStreamMode.Write));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TryEncryptStream(object fileInput, object fsOut, object Ciphering_PASSWORD)
        {
            try
            {
                Stream fsIn = (Stream)fileInput;
                CryptoStream obcCryptoStream = CreateEncryptStream(fsOut, Ciphering_PASSWORD);
                byte[] Buffer = new byte[fsIn.Length];
                fsIn.Read(Buffer, 0, Buffer.Length);
                obcCryptoStream.Write(Buffer, 0, Buffer.Length);
                obcCryptoStream.Close();
                fsIn.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Stream EncryptToMemory(object streamFileInput, object Ciphering_PASSWORD)
        {
            MemoryStream mem = new MemoryStream((int)((Stream)streamFileInput).Length);
            TryEncryptStream(streamFileInput, mem, Ciphering_PASSWORD);
            return mem;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Stream DecryptStreamToMemory(object streamFileInput, object Ciphering_PASSWORD)
        {
            try
            {
                System.IO.Stream fsIn = (Stream)streamFileInput;

                MemoryStream mem = new MemoryStream((int)fsIn.Length);

                System.Security.Cryptography.CryptoStream obcCryptoStream = CreateDecryptStream(fsIn, Ciphering_PASSWORD);
                int length = 0;
                byte[] Buffer = new byte[1024];
                do
                {
                    length = obcCryptoStream.Read(Buffer, 0, Buffer.Length);
                    mem.Write(Buffer, 0, length);
                }
                while (length > 0);

                obcCryptoStream.Close();
                fsIn.Close();
                mem.Position = 0;
                return mem;
            }
            catch { return null; }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CryptoStream CreateDecryptStream(object fileInput, object Ciphering_PASSWORD)
        {
            string password = TruncateToBytes(Ciphering_PASSWORD, 32, "");
            password = password.PadRight(32, ' ');
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = Encoding.UTF8.GetBytes(password);
            RijndaelCipher.IV = DefaultIv;
            ICryptoTransform Transform = RijndaelCipher.CreateDecryptor();
            return (new System.Security.Cryptography.CryptoStream((Stream)fileInput, Transform, System.Security.Cryptography.CryptoStreamMode.Read));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool EncryptFile(object inputFile, object OutputFile, object Ciphering_PASSWORD)
        {
            try
            {
                System.IO.FileStream fsIn = new System.IO.FileStream((string)inputFile, System.IO.FileMode.Open);
                System.IO.FileStream fsOut = new System.IO.FileStream((string)OutputFile, System.IO.FileMode.Create);
                CryptoStream obcCryptoStream = CreateEncryptStream(fsOut, Ciphering_PASSWORD);

                byte[] Buffer = new byte[fsIn.Length];

                fsIn.Read(Buffer, 0, Buffer.Length);

                obcCryptoStream.Write(Buffer, 0, Buffer.Length);

                obcCryptoStream.Close();

                fsIn.Close();

                fsOut.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DecryptFile(object inputFile, object OutputFile, object Ciphering_PASSWORD)
        {
            System.IO.FileStream fsIn = null;
            Stream fsOut = null;
            try
            {
                fsIn = new System.IO.FileStream((string)inputFile, System.IO.FileMode.Open);
                fsOut = new FileStream((string)OutputFile, FileMode.Create);
                CryptoStream obcCryptoStream = CreateDecryptStream(fsIn, Ciphering_PASSWORD);

                int length = 0;
                byte[] Buffer = new byte[1024];
                do
                {
                    length = obcCryptoStream.Read(Buffer, 0, Buffer.Length);
                    fsOut.Write(Buffer, 0, length);
                }
                while (length > 0);

                obcCryptoStream.Close();
                fsIn.Close();
                fsOut.Close();
            }
            catch
            {
                if (fsIn != null) fsIn.Close();
                if (fsOut != null) fsOut.Close();
                return false;
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeBase64Text(object a)
        {
            byte[] arrySource = Encoding.UTF8.GetBytes((string)a);
            return System.Convert.ToBase64String(arrySource);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecodeBase64Text(object a)
        {
            byte[] arrySource = System.Convert.FromBase64String((string)a);
            return Encoding.UTF8.GetString(arrySource);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToHexString(object input)
        {
            byte[] bts = MD5.Create().ComputeHash(System.Text.Encoding.Default.GetBytes((string)input));
            StringBuilder s = new StringBuilder();
            int i = 0;
            while (i < bts.Length)
            {
                s.Append(bts[i].ToString(ResourceStrings.StringTable.GetString(58526)));
                i++;
            }
            return s.ToString();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHashChunkLong(object a)
        {
            return ToHexString(a).Substring(8, 16);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHashChunkShort(object a)
        {
            return ToHexString(a).Substring(8, 8);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHashChunkTiny(object a)
        {
            return ToHexString(a).Substring(8, 4);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetMd5Hash(object moni)
        {
            char[] c = null;
            string text = (string)moni;
            byte[] textBytes = Encoding.Default.GetBytes(text);
            byte[] bate = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(textBytes, 0, textBytes.Length);
            c = new char[bate.Length];
            Array.Copy(bate, c, bate.Length);

            return new string(c);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ProtectFileContents(object fp)
        {
            bool bl = !VerifyFileChecksum(fp);

            try
            {
                System.IO.FileStream FileIn = new System.IO.FileStream((string)fp, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] stru1024 = new byte[FileIn.Length];
                string str;

                FileIn.Read(stru1024, 0, (int)FileIn.Length);
                FileIn.Close();

                if (bl)
                {
                    str = Md5HexOfRange(stru1024, 0, stru1024.Length);
                    byte[] strhash = Encoding.ASCII.GetBytes(str);
                    System.IO.FileStream FileOut = new System.IO.FileStream((string)fp, System.IO.FileMode.Open, FileAccess.ReadWrite);
                    FileOut.Write(stru1024, 0, stru1024.Length);
                    FileOut.Write(strhash, 0, strhash.Length);
                    FileOut.Close();
                }
                else
                {
                    System.IO.FileStream FileOut = new System.IO.FileStream((string)fp, System.IO.FileMode.Open, FileAccess.ReadWrite);
                    FileOut.Write(stru1024, 0, stru1024.Length);
                    FileOut.Close();
                }

            }
            catch
            {
                return false;
            }

            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool VerifyFileChecksum(object fp)
        {
            byte[] arryFile = null;
            try
            {
                System.IO.FileStream FileIn = new System.IO.FileStream((string)fp, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
                arryFile = new byte[FileIn.Length];
                FileIn.Read(arryFile, 0, (int)FileIn.Length);
                FileIn.Close();
                string loadText = Md5HexOfRange(arryFile, 0, arryFile.Length - 32);
                string md5 = Encoding.ASCII.GetString(arryFile, arryFile.Length - 32, 32);
                return loadText == md5;
            }
            catch
            {
                return false;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Md5HexOfRange(object sor, int index, int length)
        {
            return BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash((byte[])sor, index, length))
            .Replace(ResourceStrings.StringTable.GetString(38220), "");
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Sha256Base64(object input)
        {
            byte[] arrySource = Encoding.UTF8.GetBytes((string)input);
            return System.Convert.ToBase64String(new System.Security.Cryptography.SHA256Managed().ComputeHash(arrySource));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeValidated(object str_input)
        {
            return (PrependShortHash(TextCodec.Encode(PrependShortHash(str_input))));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecodeValidated(object jsonStr, bool noCatch)
        {
            string returnVal;
            try
            {
                string text = (string)jsonStr;
                if (HasValidChecksumPrefix(text))
                {
                    returnVal = SkipFourChars(TextCodec.Decode(SkipFourChars(text)));
                }
                else
                {
                    throw new System.Exception(ResourceStrings.StringTable.GetString(58534));
                }

            }
            catch
            {
                if (noCatch) { throw; };
                returnVal = "";
            }

            return returnVal;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PrependShortHash(object pass)
        {
            return GetHashChunkTiny(pass) + (string)pass;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SkipFourChars(object pass)
        {
            return ((string)pass).Substring(4);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasValidChecksumPrefix(object pass)
        {
            bool returnVal = false;
            string text = (string)pass;
            string s;
            while (true)
            {
                if (text.Length < 4)
                {
                    break;
                }
                s = text.Substring(4);
                if (text.Substring(0, 4) == GetHashChunkTiny(s))
                {
                    returnVal = true;
                }
                else
                {
                    returnVal = false;
                }
                break;
            }

            return returnVal;
        }
    }
}
