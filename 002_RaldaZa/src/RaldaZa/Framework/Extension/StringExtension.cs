/*
 * Extension helpers for strings and a few related types. They cover lenient parsers that fall back
 * to a default instead of throwing, cutting and splitting helpers, format wrappers, XML and Base64
 * round trips, RSA text encryption, mail sending and character-code shifts. No method keeps state;
 * some chain into others, such as Join building on Separate, RemoveDuplicates on Split and Join,
 * ToKvs on DivNameValue and Left, and the integer converters on ToFloat. Encrypt and Decrypt must
 * get the same key name, because both open the persisted RSA key container by that name. Compress
 * and its Zlib twin wrap BitHelper output in Base64, and the matching Decompress methods undo that
 * wrapping.
 */
using RaldaZa.Framework.Core.Extension;
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Globalization;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Web;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// string类型扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Folds the 16-byte MD5 of the UTF-8 text into 64 bits by XOR-ing neighbouring bytes (0^1,
        /// 2^3, … 14^15), which gives eight bytes. Each new byte is shifted in from the right, so
        /// the pair 0^1 ends up as the top byte. For example, if hash[0]=0x12 and hash[1]=0x34, the
        /// top byte is 0x26. The same text always gives the same value, and a null input throws
        /// when the text is turned into bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetMD5LongHash(this string inputValue)
        {
            long md5Value = 0;
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(inputValue));

                for (int i = 0; i < hash.Length; i += 2)
                {
                    md5Value <<= 8;
                    // The XOR of two bytes lies in 0..255, so the OR only fills the eight low bits
                    // just freed by the shift.
                    md5Value |= (uint)(hash[i] ^ hash[i + 1]);
                }

                return md5Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsImage(this string input)
        {
            // Matches case-insensitively by lowercasing the input, so "PHOTO.JPG" is true while
            // "photo.jpg.txt" is false. A null input throws.
            return new[] {".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif"}.Any(s =>
                input.ToLower().EndsWith(s));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToParseDouble(this string input)
        {
            // For the TryParse wrappers below, a failed parse leaves the out value at its type
            // default, so bad text yields 0, false or DateTime.MinValue and never throws.
            double result;
            double.TryParse(input, out result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToParseInt(this string input)
        {
            int result;
            int.TryParse(input, out result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToParseBool(this string input)
        {
            bool result;
            bool.TryParse(input, out result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float ToParseFloat(this string input)
        {
            float result;
            float.TryParse(input, out result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ToParseDateTime(this string input)
        {
            DateTime result;
            DateTime.TryParse(input, out result);
            return result;
        }

        /// <summary>
        /// Path.Combine(path,@"路径")
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Combine(this string path, string append)
        {
            return Path.Combine(path, append);
        }

        /// <summary>
        /// 清除HTML标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveHtml(this string input)
        {
            // The lazy pattern removes each "<...>" span up to its nearest '>'. Because '.' does
            // not match a newline, a tag split across lines is left in place.
            return
                new Regex("<.*?>", RegexOptions.IgnoreCase).Replace(input, string.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DeleteChars(this string input, params char[] chars)
        {
            // Keeps the order of the characters that remain, for example "a-b_c".DeleteChars('-',
            // '_') gives "abc".
            return new string(input.Where(ch => !chars.Contains(ch)).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveStrs(this string input, params string[] strs)
        {
            // Each entry cuts the current text from its first ordinal occurrence to the end, and
            // later entries search the text that is already cut. For example, "a.b?c" with ("?",
            // ".") becomes "a.b" and then "a". A missing entry leaves the text as it is.
            string tempStr = input;
            if (strs == null)
            {
                return tempStr;
            }
            for (int i = 0; i < strs.Length; i++)
            {
                string tempStrs = strs[i];
                int index = tempStr.IndexOf(tempStrs, StringComparison.Ordinal);
                if (index != -1)
                {
                    tempStr = tempStr.Remove(index, tempStr.Length - index);
                }
            }
            return tempStr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveFirstStr(this string input, string firstStr)
        {
            // Strips the prefix only once, so "xxabc".RemoveFirstStr("x") gives "xabc". A null or
            // empty input is returned unchanged.
            return string.IsNullOrEmpty(input) || !input.StartsWith(firstStr) ? input : input.Remove(0, firstStr.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] Split(this string value, params string[] separators)
        {
            // A null or empty value gives an empty array and never null, so callers can enumerate
            // the result directly.
            if (string.IsNullOrEmpty(value))
            {
                return new string[0];
            }
            // A missing separator list, or a single empty separator, falls back to comma and
            // semicolon. Empty pieces are dropped, so "a,,b;c" gives ["a","b","c"].
            if (separators == null || separators.Length < 1 || (separators.Length == 1 && string.IsNullOrEmpty(separators[0]))) {
                separators = new string[] { ",", ";" };
            }
            return value.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Separate(this StringBuilder sb, string separator)
        {
            // Adds the separator only when something is already in the builder, which lets Join
            // place separators between items and never in front of the first one.
            return sb == null ? sb : (sb.Length > 0 && !string.IsNullOrEmpty(separator) ? sb.Append(separator) : sb);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Join<T>(this IEnumerable<T> value, string separator = ",", Func<T, string> func = null)
        {
            StringBuilder sb = new StringBuilder();
            if (value != null)
            {
                // The default formatter uses string.Concat, which turns a null item into "".
                // Because Separate checks the builder's length, an item that formats to "" at the
                // start adds no separator: ["", "x"] joins to "x".
                func = func ?? (obj => string.Concat(obj));
                foreach (T t in value)
                {
                    sb.Separate(separator).Append(func(t));
                }
            }
            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveDuplicates(this string input, string split)
        {
            // Splits on the separator, keeps the first of any case-insensitive duplicates, and
            // rejoins with the same separator. For example, "a,B,b,A" with "," gives "a,B". A null
            // input gives null.
            return input?.Split(split).Distinct(StringComparer.OrdinalIgnoreCase).Join(split);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveLastChar(this string input)
        {
            // Drops exactly one character. A null or empty input is returned as is.
            return string.IsNullOrEmpty(input) ? input : input.Remove(input.Length - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveLastStr(this string input, string lastStr)
        {
            // Cuts the suffix once, when the text ends with it. For example, "line\r\n\r\n" loses
            // only the last newline when RemoveLastNewLine is called on a platform whose newline
            // is "\r\n".
            return string.IsNullOrEmpty(input) || !input.EndsWith(lastStr) ? input : input.Remove(input.Length - lastStr.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveLastNewLine(this string input) {
            return input.RemoveLastStr(Environment.NewLine);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEmpty(this string input)
        {
            return string.IsNullOrEmpty(input);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNotEmpty(this string input)
        {
            return !string.IsNullOrEmpty(input);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatWith(this string text, object arg0)
        {
            // An empty or null format string gives "" without calling string.Format. The same
            // check guards the next three overloads, but not the provider overload.
            if (text.IsEmpty())
            {
                return string.Empty;
            }
            return string.Format(text, arg0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatWith(this string text, object arg0, object arg1)
        {
            if (text.IsEmpty())
            {
                return string.Empty;
            }
            return string.Format(text, arg0, arg1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatWith(this string text, object arg0, object arg1, object arg2)
        {
            if (text.IsEmpty())
            {
                return string.Empty;
            }
            return string.Format(text, arg0, arg1, arg2);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatWith(this string str, params object[] args)
        {
            if (str.IsEmpty())
            {
                return string.Empty;
            }
            return string.Format(str, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatWith(this string text, IFormatProvider provider, params object[] args)
        {
            return string.Format(provider, text, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string XmlSerialize<T>(this T objectToSerialise) where T : class
        {
            // Serializes into a UTF-8 XmlTextWriter over a memory stream and then decodes the
            // bytes back to text.
            XmlSerializer s = new XmlSerializer(typeof(T));
            string r;
            using (MemoryStream ms = new MemoryStream())
            using (XmlTextWriter writer = new XmlTextWriter(ms, Encoding.UTF8))
            {
                s.Serialize(writer, objectToSerialise);
                // GetBuffer returns the whole internal array, so the decoded text can carry
                // trailing '\0' characters from unused capacity, as well as leading bytes written
                // before the markup.
                r = Encoding.UTF8.GetString(ms.GetBuffer());
            }
            // Trims to the span from the first character code 60 to the last character code 62
            // (the ASCII angle brackets). This drops the leading and trailing extras described
            // above, so the result starts and ends with markup.
            r = r.Substring(r.IndexOf(Convert.ToChar(60)));
            r = r.Substring(0, (r.LastIndexOf(Convert.ToChar(62)) + 1));
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T XmlDeserialize<T>(this string xml)
            where T : class
        {
            T result;
            XmlSerializer s = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            using (XmlTextReader xtr = new XmlTextReader(reader) { XmlResolver = null })
            {
                try
                {
                    // XmlSerializer reports malformed or mismatched XML as
                    // InvalidOperationException, which is turned into a null result. The "as" cast
                    // also gives null if the result is not a T.
                    result = (s.Deserialize(xtr) as T);
                }
                catch (InvalidOperationException)
                {
                    return null;
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToEnum<T>(this string value)
        {
            // Case-sensitive by default, so "red" does not match a member named Red unless
            // ignorecase is true.
            return value.ToEnum<T>(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToEnum<T>(this string value, bool ignorecase)
        {
            // Throws on null, on whitespace-only text and on a T that is not an enum. Otherwise
            // Enum.Parse handles the trimmed text, which can also be a number such as "2".
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            value = value.Trim();
            if (value.Length == 0)
            {
                throw new ArgumentNullException("未定义的枚举类型!", "value");
            }
            Type type = typeof(T);
            if (!type.IsEnum)
            {
                throw new ArgumentException("T非枚举类型.", "enumType");
            }
            return (T)Enum.Parse(type, value, ignorecase);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInteger(this string value, int defaultvalue)
        {
            // Parses as a double and truncates toward zero, so "3.9" gives 3 and "abc" with
            // default 5 gives 5. TryToInt below uses int.TryParse instead, so "3.9" gives its
            // default there.
            return (int)ToFloat(value, defaultvalue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInteger(this string value)
        {
            return ToInteger(value, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this string value, int defaultvalue)
        {
            return (int)ToFloat(value, defaultvalue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this string value)
        {
            // Gives the same result as ToInteger(value), because both parse through ToFloat with
            // default 0.
            return ToInteger(value, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int TryToInt(this string value, int defaultvalue)
        {
            int result;
            // Only whole-number text is accepted, for example "42" gives 42 and "4.2" gives
            // defaultvalue.
            return int.TryParse(value, out result) ? result : defaultvalue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int TryToInt(this string value)
        {
            return TryToInt(value, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long ToInt64(this string value, long defaultvalue)
        {
            long result;
            // Parses into long, so values beyond the int range, such as "5000000000", still
            // succeed.
            return long.TryParse(value, out result) ? result : defaultvalue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long ToInt64(this string value)
        {
            return ToInt64(value, 0L);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloat(this string value, double defaultvalue)
        {
            double result;
            // Culture-sensitive: double.TryParse uses the current culture's decimal separator.
            return double.TryParse(value, out result) ? result : defaultvalue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloat(this string value)
        {
            return ToFloat(value, 0d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloatFormat(this string dDecimal)
        {
            // Rounds half away from zero to two places, so "0.125" gives 0.13, and a text that
            // does not parse gives 0.
            return Math.Round(dDecimal.ToFloat(), 2, MidpointRounding.AwayFromZero);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToFloatFormat(this string dDecimal, int decimals)
        {
            // For example, "2.5" with decimals 0 gives 3 and "-2.5" gives -3.
            return Math.Round(dDecimal.ToFloat(), decimals, MidpointRounding.AwayFromZero);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ToDateTime(this string value, DateTime? defaultvalue)
        { 
            DateTime result;
            // Returns null by default when the text does not parse, so callers can tell a missing
            // date from DateTime.MinValue.
            return DateTime.TryParse(value, out result) ? result : defaultvalue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ToDateTime(this string value)
        {
            return ToDateTime(value, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBoolean(this string str)
        {
            return str.ToBoolean(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBoolean(this string str, bool defaultVal)
        {
            // An empty result from ToStr returns the supplied default.
            if (string.IsNullOrEmpty(str.ToStr()))
            {
                return defaultVal;
            }
            // "true" in any case or "1" is true, and "false" in any case or "0" is false.
            if (str.ToLower() == "true" || str == "1")
            {
                return true;
            }
            // Any other text, such as "yes", returns whether str.ToStr() is non-empty, the same
            // test that passed at the start.
            if (str.ToLower() != "false" && str != "0")
            {
                return !string.IsNullOrEmpty(str.ToStr());
            }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetValueOrEmpty(this string value)
        {
            return value.GetValueOrDefault(string.Empty);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetValueOrDefault(this string value, string defaultvalue)
        {
            // Only null is replaced. An empty string is returned as it is.
            return value == null ? defaultvalue : value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToUpperLowerNameVariant(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            // Lowercases everything, then uppercases the first character and each character that
            // follows a space, newline, colon, hyphen or dot. For example, "JOHN-SMITH" gives
            // "John-Smith". The loop stops before the final character, which stays lowercased.
            char[] charArray = value.ToLower().ToCharArray();
            bool flag = true;
            for (int i = 0; i < charArray.Count() - 1; i++)
            {
                if (flag)
                {
                    // Uses the current culture's uppercase mapping for the single character.
                    charArray[i] = char.Parse(charArray[i].ToString().ToUpper());
                    flag = false;
                    continue;
                }
                if (((charArray[i] == ' ') || (charArray[i] == '\n') || (charArray[i] == ':')) || ((charArray[i] == '-') || (charArray[i] == '.')))
                {
                    flag = true;
                }
            }
            return new string(charArray);   
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encrypt(this string stringToEncrypt, string key)
        {
            // Both the text and the key name must be non-empty. The key name selects the CSP key
            // container, and PersistKeyInCsp keeps the key pair there so that Decrypt with the
            // same name opens the same key.
            if (string.IsNullOrEmpty(stringToEncrypt))
            {
                throw new ArgumentException("An empty string value cannot be encrypted.");
            }
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Cannot encrypt using an empty key. Please supply an encryption key.");
            }
            CspParameters cspp = new CspParameters {KeyContainerName = key};
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(cspp) {PersistKeyInCsp = true};
            // The second argument selects OAEP padding. Decrypt must pass the same flag. OAEP takes
            // at most KeySize / 8 - 42 bytes at a time, so longer text is encrypted piece by piece
            // and the blocks are joined; text that fits gives one block, as before.
            byte[] text = Encoding.UTF8.GetBytes(stringToEncrypt);
            // For example, a 1024-bit key gives 128 - 42 = 86 plaintext bytes per piece, so 200
            // bytes of UTF-8 become three pieces and three 128-byte blocks.
            int size = rsa.KeySize / 8 - 42;
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < text.Length; i += size)
            {
                bytes.AddRange(rsa.Encrypt(text.Skip(i).Take(size).ToArray(), true));
            }
            // The output is hex byte pairs joined by '-', such as "0A-FF-3C", which is the form
            // Decrypt splits apart.
            return BitConverter.ToString(bytes.ToArray());
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decrypt(this string stringToDecrypt, string key)
        {
            RSACryptoServiceProvider rsa;
            byte[] result;
            if (string.IsNullOrEmpty(stringToDecrypt))
            {
                throw new ArgumentException("An empty string value cannot be encrypted.");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Cannot decrypt using an empty key. Please supply a decryption key.");
            }

            CspParameters cspp = new CspParameters {KeyContainerName = key};

            rsa = new RSACryptoServiceProvider(cspp) {PersistKeyInCsp = true};

            // Splits on '-' and parses each two-digit hex pair back into a byte. A malformed pair
            // throws FormatException.
            string[] decryptArray = stringToDecrypt.Split(new[] { "-" }, StringSplitOptions.None);

            byte[] bytes = Array.ConvertAll(decryptArray, s => Convert.ToByte(byte.Parse(s, NumberStyles.HexNumber)));

            // Encrypt joins one KeySize / 8 byte block per piece of the text.
            List<byte> text = new List<byte>();
            // Decrypts with the same OAEP flag as Encrypt. The UTF-8 bytes of all the blocks are
            // joined before decoding, so a character that spans two pieces is restored whole.
            for (int i = 0; i < bytes.Length; i += rsa.KeySize / 8)
            {
                text.AddRange(rsa.Decrypt(bytes.Skip(i).Take(rsa.KeySize / 8).ToArray(), true));
            }
            result = text.ToArray();

            return Encoding.UTF8.GetString(result);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValidUrl(this string text)
        {
            return new Regex(@"^[\w]+://[^\s]+$").IsMatch(text);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValidEmailAddress(this string email)
        {
            return new Regex(@"^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,4}$").IsMatch(email);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Email(this string body, string subject, string sender, string recipient, string server)
        {
            try
            {
                // Sends plain text to a single recipient through the given SMTP host, using an
                // empty NetworkCredential.
                var msg = new MailMessage();
                msg.To.Add(recipient);

                MailAddress from = new MailAddress(sender);

                msg.From = from;
                msg.Body = body;
                msg.Subject = subject;

                var client = new SmtpClient(server);
                var credentials = new NetworkCredential();
                client.Credentials = credentials;

                client.Send(msg);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the sender, recipient and server in the message and
                // the original as the inner exception. So the method either returns true or
                // throws, and never returns false.
                throw new Exception("发送邮件失败。发送者:" + sender + "; 收信人:" + recipient + "; smtp服务器:" + server + "; ErrorMessage:" + ex.Message, ex);
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Truncate(this string text, int maxLength)
        {
            string truncatedText = text;

            int truncateLength;
            // A maxLength of 0 or less leaves the text unchanged.
            if (maxLength > 0)
            {
                //Truncate method must add suffix only if the input string is truncated
                const string endString = "...";
                // The suffix takes three of the allowed characters. For example, maxLength 10 on
                // "Hello wonderful world" keeps "Hello w" and returns "Hello w...".
                truncateLength = (maxLength - endString.Length);

                // A maxLength of 1 to 3 gives a non-positive length, so nothing is cut. A null
                // text compares as false and comes back as null.
                if (truncateLength > 0 && text?.Length > maxLength)
                {
                    truncatedText = text.Substring(0, truncateLength);
                    // A trimmed trailing space can make the result shorter than maxLength. For
                    // example, maxLength 9 keeps "Hello ", which becomes "Hello...".
                    truncatedText = truncatedText.TrimEnd();
                    truncatedText = truncatedText + endString;
                }
            }

            return truncatedText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HtmlEncode(this string data)
        {
            return HttpUtility.HtmlEncode(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HtmlDecode(this string data)
        {
            return HttpUtility.HtmlDecode(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NameValueCollection ParseQueryString(this string query)
        {
            return HttpUtility.ParseQueryString(query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UrlEncode(this string url)
        {
            return HttpUtility.UrlEncode(url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UrlDecode(this string url)
        {
            return HttpUtility.UrlDecode(url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UrlPathEncode(this string url)
        {
            return HttpUtility.UrlPathEncode(url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Format(this string format, object arg, params object[] additionalArgs)
        {
            // With no extra arguments, the single argument is passed alone. Otherwise it is put in
            // front of the extra arguments, so {0} is arg and {1} onward come from additionalArgs.
            return additionalArgs == null || additionalArgs.Length == 0
                ? string.Format(format, arg)
                : string.Format(format, new[] { arg }.Concat(additionalArgs).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNotNullOrEmpty(this string input)
        {
            return !string.IsNullOrEmpty(input);
        }

        public static bool IsNullOrEmpty(this string input)
        {
            return string.IsNullOrEmpty(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T EnumParse<T>(this string value)
        {
            return value.EnumParse<T>(false);
        }

        /// <summary>
        /// 通过描述值返回枚举
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TEnum EnumDescParse<TEnum>(this string desc, TEnum defEnum)
        {
            if (desc == null)
            {
                return defEnum;
            }

            desc = desc.Trim();
            if (desc.Length == 0)
            {
                return defEnum;
            }

            Type enumType = typeof(TEnum);
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("T非枚举类型.");
            }

            foreach (var e in Enum.GetValues(enumType))
            {
                // Compares each member's GetDescription() text with the trimmed input by exact
                // ordinal equality. The first member in Enum.GetValues order that matches wins.
                if (((Enum)(object)e).GetDescription() == desc)
                {
                    return (TEnum)e;
                }
            }

            return defEnum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T EnumParse<T>(this string value, bool ignorecase)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // Same rules as ToEnum, except that a blank value throws ArgumentException instead of
            // ArgumentNullException.
            value = value.Trim();
            if (value.Length == 0)
            {
                throw new ArgumentException("未定义的枚举类型!", "value");
            }

            Type enumType = typeof(T);
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("T非枚举类型.", "enumType");
            }

            return (T)(Enum.Parse(enumType, value, ignorecase));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToTitleCase(this string mText)
        {
            if (mText == null)
            {
                return null;
            }
            // Lowercases first, because TextInfo.ToTitleCase leaves all-uppercase words as they
            // are. So "HELLO WORLD" gives "Hello World".
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(mText.ToLower());
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Reverse(this string input)
        {
            // Reverses UTF-16 code units one by one. A null input throws.
            var charInput = input.ToCharArray();
            Array.Reverse(charInput);

            return new string(charInput);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool In(this string value, params string[] stringValues)
        {
            string[] strValues = stringValues;
            // Uses string.Compare, which is case-sensitive and culture-aware, and stops at the
            // first match. A null array throws when its Length is read.
            for (int i = 0; i < strValues.Length; i++)
            {
                string sv = strValues[i];
                if (string.Compare(value, sv) == 0)
                {
                    return true;
                }
            }

            return false;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Right(this string value, int length)
        {
            // A null value, or a length at or beyond the string's length, returns the value as is.
            // For example, "abcdef".Right(2) gives "ef".
            if (value == null || value.Length <= length)
            {
                return value;
            }

            return value.Substring(value.Length - length);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Left(this string value, int length)
        {
            // For example, "abcdef".Left(2) gives "ab", and "ab".Left(5) gives "ab".
            if (value == null || value.Length <= length)
            {
                return value;
            }

            return value.Substring(0, length);
        }

        /// <summary>
        /// 对传入的字符串进行格式化方法的扩展
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Format(this string value, object arg0)
        {
            return string.Format(value, arg0);
        }

        /// <summary>
        /// 对传入的字符串进行格式化方法的扩展
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Format(this string value, params object[] args)
        {
            return string.Format(value, args);
        }

        /// <summary>
        /// 解析字符串到指定的类型
        /// </summary>
        /// <typeparam name="T">解析后的结果类型</typeparam>
        /// <param name="value">要解析的值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Parse<T>(this string value)
        {
            // Null or empty text, and any conversion failure, give default(T). For example,
            // "12".Parse<int>() gives 12, and "x".Parse<int>() gives 0.
            T result = default(T);
            if (!string.IsNullOrEmpty(value))
            {
                //通过System.ComponentModel.TypeDescriptor动态取得类型T的转换对象,如int,bool,string等
                try
                {
                    //把它当字符串取出并返回
                    result = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(value);
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// 将字符串转换成流
        /// </summary>
        /// <param name="source">源字符串</param>
        /// <returns>流</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MemoryStream ToStream(this string source)
        {
            byte[] btArray = Encoding.UTF8.GetBytes(source);
            // The stream wraps the byte array at position 0 and cannot grow. The caller owns it
            // and should dispose it.
            MemoryStream sm = new MemoryStream(btArray);
            return sm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToBase64Str(this string source)
        {
            return EncodBase64(source);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FromBase64Str(this string source) {
            return DecodeBase64(source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EncodBase64(object a)
        {
            // Null or empty text gives null rather than "", and a non-string argument throws on
            // the cast. For example, "hi" encodes to "aGk=".
            if (string.IsNullOrEmpty((string)a))
            {
                return null;
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes((string)a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecodeBase64(object a)
        {
            if (string.IsNullOrEmpty((string)a))
            {
                return null;
            }
            // Text that is not valid Base64 throws FormatException.
            byte[] data = Convert.FromBase64String((string)a);
            return Encoding.UTF8.GetString(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToSBC(string input)//半角转全角
        {
            Char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Code 32 maps to 12288, and every other code below 127 moves up by 65248, so 'A'
                // (65) becomes 65313. Codes of 127 and above are kept.
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                if (c[i] < 127)
                    c[i] = (Char)(c[i] + 65248);
            }
            return new string(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDBC(string input)//全角转半角
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                // The reverse of ToSBC: 12288 becomes 32, and codes from 65281 to 65374 move down
                // by 65248. Other characters are left as they are.
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 以指定匹配符分割一个键值对，兼容异常数据
        /// </summary>
        /// <param name="input">输入字符串</param>
        /// <param name="name">分割后的字符串1</param>
        /// <param name="value">分割后的字符串2</param>
        /// <param name="div">指定匹配符</param>
        /// <returns>是否分割成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DivNameValue(this string input, out string name, out string value, string div = "=")
        {
            // The outs are set to "" first, so they are never null even when false is returned.
            name = value = string.Empty;
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }
            // Splits at the first separator, so "a=b=c" gives name "a" and value "b=c". An input
            // that starts with the separator gives an empty name.
            var index = input.IndexOf(div, StringComparison.Ordinal);
            if (index < 0)
            {
                return false;
            }
            value = input.Substring(index + div.Length);
            name = input.Left(index);
            return true;
        }

        /// <summary>
        /// 以指定匹配符分割一个键值对，兼容异常数据
        /// </summary>
        /// <param name="input">输入字符串</param>
        /// <param name="name">分割后的字符串1</param>
        /// <param name="value">分割后的字符串2</param>
        /// <param name="div">指定匹配符</param>
        /// <returns>是否分割成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DivNameValue(this string input, out string name, out string value, char div = '=')
        {
            name = value = string.Empty;
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }
            // Same rule as the string overload, with a single-character separator.
            var index = input.IndexOf(div);
            if (index < 0)
            {
                return false;
            }
            value = input.Substring(index + 1);
            name = input.Left(index);
            return true;
        }

        /// <summary>
        /// 将指定格式的字符串转为键值对数据，格式如:name1=value1,name2=value2
        /// <para>注：返回的Dictionary大小写不敏感</para>
        /// </summary>
        /// <param name="input">源数据</param>
        /// <param name="spdiv">层级间的分割符</param>
        /// <param name="div">KV间的分割符</param>
        /// <returns>Dictionary(StringComparer.OrdinalIgnoreCase)，注：返回的Dictionary大小写不敏感</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, string> ToKvs(this string input, char spdiv = ',', char div = '=')
        {
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // A null input throws on Split. Pieces without the separator are skipped.
            foreach (var item in input.Split(spdiv))
            {
                string name;
                string value;
                // Keys compare case-insensitively and the first one wins, so "a=1,B=2,A=3" gives
                // {a:1, B:2}.
                if (!string.IsNullOrEmpty(item) && item.DivNameValue(out name, out value, div) && !data.ContainsKey(name))
                {
                    data.Add(name, value);
                }
            }
            return data;
        }

        /// <summary>
        /// 字符串压缩，源字符串以指定的编码转换成byte[]进行压缩
        /// </summary>
        /// <param name="input">字符串</param>
        /// <param name="encoding">比如Encoding.UTF8,设置为null则用默认Encoding.UTF8</param>
        /// <returns>返回压缩后的字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Compress(this string input, Encoding encoding = null)
        {
            // Encodes the text with the given encoding, or UTF-8 when it is null, passes the bytes
            // to BitHelper.Compress and returns the result as Base64.
            return Convert.ToBase64String(BitHelper.Compress((encoding ?? Encoding.UTF8).GetBytes(input)));
        }

        /// <summary>
        /// 字符串压缩解压(解压到源字符串后再以编码方式去解码)
        /// </summary>
        /// <param name="input">要解压的字符串</param>
        /// <param name="encoding">编码方式，比如:Encoding.UTF8</param>
        /// <returns>返回解压后的字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decompress(this string input, Encoding encoding = null)
        {
            // Removes the Base64 layer, which throws on invalid text, then decodes BitHelper's
            // output with the given encoding, or UTF-8 when it is null.
            byte[] data = BitHelper.Decompress(Convert.FromBase64String(input));
            return (encoding ?? Encoding.UTF8).GetString(data);
        }

        /// <summary>
        /// 字符串压缩，源字符串以指定的编码转换成byte[]进行压缩
        /// </summary>
        /// <param name="input">字符串</param>
        /// <param name="encoding">比如Encoding.UTF8,设置为null则用默认Encoding.UTF8</param>
        /// <returns>返回压缩后的字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CompressZlib(this string input, Encoding encoding = null)
        {
            // Same steps as Compress, but through BitHelper.CompressZlib. DecompressZlib reads
            // this output.
            return Convert.ToBase64String(BitHelper.CompressZlib((encoding ?? Encoding.UTF8).GetBytes(input)));
        }

        /// <summary>
        /// 字符串压缩解压(解压到源字符串后再以编码方式去解码)
        /// </summary>
        /// <param name="input">要解压的字符串</param>
        /// <param name="encoding">编码方式，比如:Encoding.UTF8</param>
        /// <returns>返回解压后的字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecompressZlib(this string input, Encoding encoding = null)
        {
            // Same steps as Decompress, but through BitHelper.DecompressZlib.
            byte[] data = BitHelper.DecompressZlib(Convert.FromBase64String(input));
            return (encoding ?? Encoding.UTF8).GetString(data);
        }
    }
}
