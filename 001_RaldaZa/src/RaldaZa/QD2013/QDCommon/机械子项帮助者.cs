/*
 * Looks up codes in a static code-to-number table and returns the mapped value. The table is
 * filled from an XML file under the current province path on the first lookup that finds it
 * unloaded. Each call reports whether the code is present.
 */
using System.Collections.Generic;
using RaldaZa.Extensions;
using System.IO;
using System.Xml.Linq;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.QDCommon
{
    public class 机械子项帮助者
    {
        private static Dictionary<string, double> _机械子项
            = new Dictionary<string, double>();

        /// <summary>
        /// Set only after a document with a root has been read; if the file is absent or loading
        /// throws, it stays false and the next lookup tries to load again.
        /// </summary>
        private static bool 已完成 = false;

        /// <summary>
        /// 是否机械子项
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsJxZx(string bh, out double dj)
        {
            // dj stays zero whenever the method returns false.
            dj = 0;
            if (!已完成)
            {
                initJxZxDic();
            }
            // The null or empty check comes first because ContainsKey throws on a null key.
            if (string.IsNullOrEmpty(bh) || !_机械子项.ContainsKey(bh))
            {
                return false;
            }
            dj = _机械子项[bh];
            return true;
        }

        /// <summary>
        /// 加载
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void initJxZxDic()
        {
            // Any exception, such as a missing code or bdfy attribute, is swallowed. Entries added
            // before it remain, and a later retry skips them through the ContainsKey check.
            try
            {
                string path = Path.Combine(QdPath.GetCurrentProvincePath(), @"接口\深圳市工程编价技术平台\定额\广东省机械定额（2018）.xml");
                if (File.Exists(path))
                {
                    XDocument doc = XDocument.Load(path);
                    if (doc.Root != null)
                    {
                        foreach (XElement item in doc.Root.Elements("机械台班定额"))
                        {
                            string bh;
                            double dj;
                            bh = item.Attribute("code").Value;
                            // Only the first element seen for each code is kept.
                            if (string.IsNullOrEmpty(bh) == false && _机械子项.ContainsKey(bh) == false)
                            {
                                // A bdfy value that does not parse leaves dj at zero, and the code
                                // is still added with zero.
                                double.TryParse(item.Attribute("bdfy").Value, out dj);
                                _机械子项.Add(bh, dj);
                            }
                        }

                        已完成 = true;
                    } 
                }
            }
            catch
            {
 
            }
        }
    }
}
