/*
 * Builds two lookup tables from an XML file whose cl elements each pair a bm1 attribute with a bm2
 * attribute, so a code can be translated to its partner in either direction. The constructor loads
 * the file once through ImportFile, and ToBm1 and ToBm2 then only read the tables. Any code with
 * no match is returned as passed in.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public class ClBmCodeHelper
    {
        #region 固有属性
        /// <summary>
        /// Keyed by bm1 attribute values; each value is the bm2 from the same element.
        /// </summary>
        private readonly Dictionary<string, string> bm1;

        /// <summary>
        /// Keyed by bm2 attribute values; each value is the bm1 from the same element.
        /// </summary>
        private readonly Dictionary<string, string> bm2;

        #endregion 固有属性

        #region 构造函数

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public ClBmCodeHelper(string file)
        {
            // Both tables must exist before ImportFile runs, because it clears them first.
            this.bm2 = new Dictionary<string, string>();
            this.bm1 = new Dictionary<string, string>();

            this.ImportFile(file);
        }
         #region 方法
        /// <summary>
        /// Looks the code up among bm2 values: for cl bm1="A" bm2="B", ToBm2("B") gives "A", while
        /// ToBm2("A") gives "A" back unchanged.
        /// </summary>
        public string ToBm2(string bm)
        {
            if (!bm.IsNullOrEmpty() && this.bm2.ContainsKey(bm))
            {
                return this.bm2[bm];
            }

            return bm;
        }

        public string ToBm1(string bm)
        {
            if (!bm.IsNullOrEmpty() && this.bm1.ContainsKey(bm))
            {
                return this.bm1[bm];
            }

            return bm;
        }
        #endregion
        #endregion 构造函数

        #region 辅助方法

        /// <summary>
        /// 导入文件
        /// </summary>
        private void ImportFile(string file)
        {
            this.bm1.Clear();

            this.bm2.Clear();

            // With no file, both tables stay empty and every lookup echoes its input.
            if (!System.IO.File.Exists(file))
            {
                return;
            }

            var root = XElementEx.Load(file);

            foreach (var element in root.Elements((XName)"cl"))
            {
                var bm2 = (string)element.AttribAsString("bm2");
                var bm1 = (string)element.AttribAsString("bm1");

                // Elements missing either attribute are skipped, so neither table holds a half
                // pair.
                if (bm2.IsNullOrEmpty() || bm1.IsNullOrEmpty())
                {
                    continue;
                }

                // On a repeated code the first element read wins and later pairs are ignored; each
                // table is checked on its own.
                if (!this.bm2.ContainsKey(bm2))
                {
                    this.bm2.Add(bm2, bm1);
                }

                if (this.bm1.ContainsKey(bm1))
                {
                    continue;
                }

                this.bm1.Add(bm1, bm2);
            }
        }
        #endregion
    }
}
