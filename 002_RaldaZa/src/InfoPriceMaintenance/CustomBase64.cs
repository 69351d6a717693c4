/*
 * Converts text to and from a Base64-style form that uses its own 64-character alphabet and
 * padding character in place of the standard ones. Encoding turns the UTF-8 bytes into 3-byte
 * groups and maps each group to four 6-bit indices through indexToChar; decoding maps characters
 * back through charToIndex and rebuilds the bytes. InitTables rebuilds both lookup tables whenever
 * Alphabet or Padding changes, so the tables always follow those two fields. The static helpers
 * all go through one shared instance created in the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using QDDocument;

namespace InfoPriceMaintenance {
    class CustomBase64 {
        //带特征码的 BASE64 编码解码

        protected static CustomBase64 defaultInstance;
        protected string alphabet;//64个基础字符
        protected string padding;//补位符
        /// <summary>
        /// Maps each 6-bit value to its output character; Encode only looks up keys 0 to 63, even
        /// when the alphabet is longer.
        /// </summary>
        protected Dictionary<int, char> indexToChar;
        /// <summary>
        /// The reverse map, which also holds the padding character with value -1 so that padded
        /// positions can be looked up while decoding.
        /// </summary>
        protected Dictionary<char, int> charToIndex;

        static CustomBase64() {
            defaultInstance = new CustomBase64();
        }

        //构造函数
        public CustomBase64() {
            //设置默认的特征码和补位符
            alphabet = ("BDSOFTHIJKLMNOPQR+BASE64UVWXYZabcdefghijkl3nopqrstUwxyz0456789");
            padding = ("==");

            //构造
            indexToChar = new Dictionary<int, char>();
            charToIndex = new Dictionary<char, int>();

            //初始化
            InitTables();
        }
        //使用默认实例编码
        public static string EncodeString(object s) {
            // A non-string argument fails the cast, while null passes it and produces an empty
            // result.
            return defaultInstance.Encode((string)s);
        }
        //使用默认实例解码
        public static string DecodeString(object s) {
            return defaultInstance.Decode((string)s);
        }
        public static CustomBase64 CreateDefault() {
            var instance = new CustomBase64();
            instance.Padding = "==";
            instance.Alphabet = "BDSOFTHIJKLMNOPQR+BASE64UVWXYZabcdefghijkl3nopqrstUwxyz0456789";
            return instance;
        }
        public string Alphabet {
            get { return this.alphabet; }
            set {
                if(value == null)
                    throw new Exception("IfS瑔tE1ucI400erw4v不能为null");

                // Only the first 64 characters are reachable by encoding, but every character is
                // added to the tables, so longer alphabets still decode their extra characters.
                if(value.Length < 64)
                    throw new Exception("IfS瑔tE1ucI400erw4v不能少于64位");

                CheckDuplicateChars(value);
                // This checks the new alphabet against the current padding, so InitTables cannot
                // add the same character to charToIndex twice.
                CheckNotContains(value, this.padding);

                this.alphabet = value;

                //重新初始化对应关系
                InitTables();
            }
        }
        public string Padding {
            get { return this.padding; }
            set {
                if(value == null)
                    throw new Exception("if瑔tE1ucI40无效");
                if(value.Length != 1)
                    throw new Exception("if瑔tE1ucI40无效");

                // This is the reverse of the check in the Alphabet setter: the new padding must
                // not appear in the current alphabet.
                CheckNotContains(this.alphabet, value);

                this.padding = value;

                //重新初始化对应关系
                InitTables();
            }
        }
        //编码
        public string Encode(string s) {

            //如果为空
            if(s == null || s == "")
                return "";

            var sb = new StringBuilder();

            //对字符串的UTF8的byte[]方式进行编码
            var _dby = Encoding.UTF8.GetBytes(s);
            //余数
            var _dbi = _dby.Length % 3;
            //需要补位的个数
            var _dbe = 3 - _dbi;

            //补齐为3的倍数
            if(_dbi != 0) {
                // The added bytes are zero, so the last group encodes as if it had trailing zero
                // bits.
                Array.Resize(ref _dby, _dby.Length + _dbe);
            }

            //每3个byte，得到一个String unit
            int _dbCF = (int)Math.Ceiling(_dby.Length * 1.0 / 3.0);

            for(int i = 0; i < _dbCF; i++) {
                sb.Append(EncodeUnit(_dby[i * 3], _dby[i * 3 + 1], _dby[i * 3 + 2]));//生成加密字串
            }

            //用补位符替换补齐部分
            if(_dbi != 0) {
                // Each added byte turns one trailing character into padding. For example, a 1-byte
                // input has remainder 1, so _dbe is 2 and the last two of its four characters are
                // replaced.
                sb.Remove(sb.Length - _dbe, _dbe);
                for(int j = 0; j < _dbe; j++) {
                    sb.Append(padding[0]);
                }
            }

            //编码之后的结果
            return sb.ToString();
        }
        /// <summary>
        /// Splits 24 bits into four 6-bit values. For example, bytes 0x4D, 0x61, 0x00 give 19, 22,
        /// 4 and 0.
        /// </summary>
        protected string EncodeUnit(params byte[] unit)//单元加密
        {
            //一个数组转为4个byte
            int[] cs = new int[4];

            //第1个byte
            cs[0] = (unit[0] & 0xFC) >> 2;

            //第2个byte
            cs[1] = ((unit[0] & 0x3) << 4) + ((unit[1] & 0xF0) >> 4);

            //第3个byte
            cs[2] = ((unit[1] & 0xF) << 2) + ((unit[2] & 0xC0) >> 6);

            //第4个byte
            cs[3] = (unit[2] & 0x3F);

            StringBuilder ss = new StringBuilder();
            for(int i = 0; i < cs.Length; i++) {
                ss.Append(GetChar(cs[i]));//根据64码获取字符
            }

            return ss.ToString();
        }
        protected char GetChar(int a) {
            //根据64码，获取其代表的BASE64字符
            return indexToChar[a];
        }
        //解码
        public string Decode(string s) {
            //如果为空
            if(s == null || s == "")
                return "";

            //解码得到的List<byte>
            List<byte> sb = new List<byte>();

            char[] cc = s.ToCharArray();

            //除去不足4位的多余字符
            int _dbi = cc.Length % 4;
            if(_dbi != 0) {
                // Any trailing characters that do not fill a complete 4-character unit are dropped
                // without being decoded.
                Array.Resize(ref cc, cc.Length - _dbi);
            }

            //补位符的个数
            int _dbe = s.IndexOf(padding[0]);
            if(_dbe != -1)
                _dbe = s.Length - _dbe;

            //每4个字符为一个单元
            int _dbCF = cc.Length / 4;

            for(int i = 0; i < _dbCF; i++) {
                DecodeUnit(sb, cc[i * 4], cc[i * 4 + 1], cc[i * 4 + 2], cc[i * 4 + 3]);//根据字符获取其原始的64码
            }

            //去除补位符对应的byte
            for(int j = 0; j < _dbe; j++) {
                // Padding characters decode as the byte-cast of -1, and the bytes they produce are
                // discarded here.
                sb.RemoveAt(sb.Count - 1);
            }

            //解码之后的结果
            return Encoding.UTF8.GetString(sb.ToArray());
        }
        protected void DecodeUnit(List<byte> output, params char[] chArray)//根据字符获取实际的64个字符码
        {
            int[] cs = new int[3];
            byte[] ufb = new byte[chArray.Length];

            //获取直接BASE64转成的64码
            for(int i = 0; i < chArray.Length; i++) {
                ufb[i] = GetIndex(chArray[i]);
            }

            //转第1个byte
            cs[0] = (ufb[0] << 2) + ((ufb[1] & 0x30) >> 4);

            //转第2个byte
            cs[1] = ((ufb[1] & 0xF) << 4) + ((ufb[2] & 0x3C) >> 2);

            //转第3个byte
            cs[2] = ((ufb[2] & 0x3) << 6) + (ufb[3]);

            for(int i = 0; i < cs.Length; i++)
                output.Add((byte)cs[i]);
        }
        protected byte GetIndex(char a)//获取BASE64中正确的int值
        {
            // A character that is neither in the alphabet nor the padding character is not a key,
            // so the dictionary lookup throws.
            return (byte)charToIndex[a];
        }
        //初始化
        protected void InitTables() {
            //清除
            indexToChar.Clear();
            charToIndex.Clear();

            //添加补位符到Dictionary中
            charToIndex.Add(padding[0], -1);

            //构造范围在0-63的对应关系Table，互相构造key，value对换
            for(int i = 0; i < alphabet.Length; i++) {
                indexToChar.Add(i, alphabet[i]);
                charToIndex.Add(alphabet[i], i);
            }
        }
        //检查特征码是否重复
        protected void CheckDuplicateChars(string a) {
            for(int i = 0; i < a.Length; i++) {
                var c = a[i];
                // A later occurrence of the same character means it is repeated; the first
                // repeated character found is named in the message.
                if(a.LastIndexOf(c) > i) {
                    throw new Exception("ArS4Uar不能包含重复的Char " + a[i].ToString());
                }
            }
        }
        //验证是否包含另一个字符串
        protected void CheckNotContains(string a, string b) {
            // Any occurrence of b as a substring rejects a.
            if(a.IndexOf(b) > -1)
                throw new Exception("ArS4Uar不能包含字符串 " + b);
        }
    }
}
