/*
 * Parses a package description made of "key=value" lines into a dictionary on first access and
 * answers lookups from it. The constructor only stores the text. The Dictionary getter splits it
 * on CR and LF, dropping empty lines, and takes the text before the first '=' as the key and the
 * next part as the value. GetInfoValue reads through that dictionary, so the parsing happens on
 * whichever call comes first.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace RaldaZa.Framework.Core
{
    public class QPackInfo : IDisposable
    {
        /// <summary>
        /// 文件包文件描述信息
        /// </summary>
        private string FPackInfo;

        /// <summary>
        /// 文件描述信息字典
        /// </summary>
        private Dictionary<string, string> dictPackInfo;


        /// <summary>
        /// 構造一個文件包描述對象
        /// </summary>
        public QPackInfo(string packinfo)
        {
            FPackInfo = packinfo;
        }


        /// <summary>
        /// 包描述字典
        /// </summary>
        public Dictionary<string, string> Dictionary
        {
            get
            {
                // Built once and cached; the source text is private and only set in the
                // constructor, so the cache cannot go stale.
                if (dictPackInfo == null)
                {
                    dictPackInfo = new Dictionary<string, string>();
                    if (!string.IsNullOrEmpty(FPackInfo))
                    {
                        foreach (var sLine in FPackInfo.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            // Splits on every '=', so "a=b=c" gives desc ["a","b","c"] and stores
                            // key "a" with value "b".
                            var desc = sLine.Split('=');
                            if (desc.Length > 0)
                            {
                                var key = desc[0];
                                // The first line with a given key wins, and later duplicates are
                                // skipped.
                                if (!dictPackInfo.ContainsKey(key))
                                {
                                    // A line without '=' is kept as a key with an empty value, so
                                    // "name" maps to "".
                                    dictPackInfo.Add(desc[0], desc.Length > 1 ? desc[1] : "");
                                }
                            }
                        }
                    }
                }


                return dictPackInfo;
            }
        }

        /// <summary>
        /// 獲得指定配置項
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetInfoValue(string name)
        {
            if (Dictionary.ContainsKey(name))
            {
                return Dictionary[name];
            }
            // An unknown name returns "" rather than null, the same as a key whose value is empty.
            return "";
        }

        /// <summary>
        /// 釋放資源
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
