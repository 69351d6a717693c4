/*
 * Fills an XML export document with attributes and child elements built from the project's summary
 * data, project info and export options. DoExport is the entry point: it writes the root
 * attributes, then creates child elements and hands them to DoExport_JJWJ and ExportDocInfo.
 * DoExport_JJWJ in turn fills three sub-elements in a fixed order. The Sys_AppendAttribute
 * overloads turn each value into text and add it to an element. Each export step catches any
 * exception and rethrows a new one with a fixed message.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.WebUtility;
using RaldaZa.QD2013.Base;


namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// 增加一个XAttribute
        /// </summary>
        /// <param name="a"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private XAttribute Sys_AppendAttribute(XElement a, string name, float value)
        {
            decimal d;
            string strValue;
            // Zero becomes an empty attribute rather than "0.00000". Other values get five
            // decimals, so 3.14159265f gives "3.14159".
            strValue = value == 0 ? "" : value.ToString("######0.00000");
            // If the formatted text shows an exponent, the value is cast to decimal and formatted
            // again to get plain digits. The cast throws OverflowException when the value is
            // outside decimal range.
            if (strValue.Contains("e") || strValue.Contains("E"))
            {
                d = (decimal)value;
                strValue = d.ToString("######0.00000");
            }
            XAttribute at = new XAttribute(name, strValue);
            a.Add(at);
            return at;
        }

        /// <summary>
        /// 增加一个XAttribute
        /// </summary>
        /// <param name="a"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private XAttribute Sys_AppendAttribute(XElement a, string name, double value)
        {
            decimal d;
            string strValue;
            // Same rule as the float overload: zero is written as an empty string. This is why
            // GetDoubleValue's 0.0 fallback ends up as an empty attribute.
            strValue = value == 0 ? "" : value.ToString("######0.00000");
            if (strValue.Contains("e") || strValue.Contains("E"))
            {
                d = (decimal)value;
                strValue = d.ToString("######0.00000");
            }
            XAttribute at = new XAttribute(name, strValue);
            a.Add(at);
            return at;
        }

        /// <summary>
        /// 增加一个XAttribute
        /// </summary>
        /// <param name="a"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private XAttribute Sys_AppendAttribute(XElement a, string name, decimal value)
        {
            // Unlike the float and double overloads, zero is not blanked here. A decimal 0 is
            // written as "0.00000".
            XAttribute at = new XAttribute(name, value.ToString("######0.00000"));
            a.Add(at);
            return at;
        }

        /// <summary>
        /// 增加一个XAttribute
        /// </summary>
        /// <param name="a"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private XAttribute Sys_AppendAttribute(XElement a, string name, long value)
        {
            // Whole numbers are written with plain ToString, with no padding or decimals.
            XAttribute at = new XAttribute(name, value.ToString());
            a.Add(at);
            return at;
        }

        /// <summary>
        /// 增加一个XAttribute
        /// </summary>
        /// <param name="a"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private XAttribute Sys_AppendAttribute(XElement a, string name, int value)
        {
            XAttribute at = new XAttribute(name, value.ToString());
            a.Add(at);
            return at;
        }

        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="v"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        private double round(double v, int d)
        {
            // Rounding is delegated entirely to SfGlobalMethods.round. The digit count d is passed
            // through unchanged.
            return SfGlobalMethods.round(v, d);
        }

        private string rtstr(double sour, int dlen)
        {
            // The format always pads to five decimals. If rounding to dlen = 2 gives 2.35, the
            // result is "2.35000".
            return round(sour, dlen).ToString("######0.00000");
        }

        internal virtual void DoExport(XDocument doc)
        {
            try
            {
                //主表标题
                Sys_AppendAttribute(doc.Root, "GCZJXX.GS_gdzj", GetValue("GCZJXX.GS_gdzj"));
                // These two values are copied as text straight from the summary data. A missing or
                // null key gives an empty attribute.
                Sys_AppendAttribute(doc.Root, "GCZJXX.GS_gcbh", GetValue("GCZJXX.GS_gcbh"));

                string area = (string)ProjectDoc.Gcms.o.ProjectInfo["fc_ShengFen"];
                // Only the two short region names are expanded, to "福建省" and "厦门市". Any other
                // value, including null, is passed on unchanged.
                if (area == "福建")
                {
                    area = "福建省";
                }
                else if (area == "厦门")
                {
                    area = "厦门市";
                }
                Sys_AppendAttribute(doc.Root, "GCZJXX.GS_gcqxdm", area);

                if (Option.DzWdType == DzWdType.业绩备案导则文件)
                {
                    Sys_AppendAttribute(doc.Root, "GCZJXX.GS_JSLX", GetValue("GCZJXX.GS_JSLX"));
                }
                else if (Option.DzWdType == DzWdType.竣工决算导则文件)
                {
                    // GS_JSLX is only added for the listed FunctionMark values. Any other mark, or
                    // any other DzWdType, leaves the attribute out.
                    switch (Option.FunctionMark)
                    {
                        case FjDzType.预算造价: Sys_AppendAttribute(doc.Root, "GCZJXX.GS_JSLX", GetValue("GCZJXX.GS_JSLX")); break;

                        case FjDzType.招标清单: Sys_AppendAttribute(doc.Root, "GCZJXX.GS_JSLX", "工程量清单"); break;

                        case FjDzType.招标清单含定额: Sys_AppendAttribute(doc.Root, "GCZJXX.GS_JSLX", "工程量清单"); break;

                        case FjDzType.投标报价: Sys_AppendAttribute(doc.Root, "GCZJXX.GS_JSLX", "工程项目预算书"); break;

                        case FjDzType.招标控制价: Sys_AppendAttribute(doc.Root, "GCZJXX.GS_JSLX", "工程项目预算书"); break;
                    }
                }

                // The final-accounts document type maps the project's jszydl value through
                // GetZylb. Every other type uses the option's Zylb directly.
                Sys_AppendAttribute(doc.Root, "专业类别", (Option.DzWdType == DzWdType.竣工决算导则文件 ? GetZylb((string)ProjectDoc.Gcms.o.ProjectInfo["jszydl"]) : Option.Zylb));
                Sys_AppendAttribute(doc.Root, "工程名称", (string)ProjectDoc.Gcms.o.ProjectInfo["ProjectName"]);

                // The amount is parsed and rounded to 2 digits, then goes to the double overload.
                // A missing or unparsable value therefore appears as an empty attribute.
                Sys_AppendAttribute(doc.Root, "QDGJHZ.GS_zzsje", GetDoubleValue("QDGJHZ.GS_zzsje", 2));
                Sys_AppendAttribute(doc.Root, "QDGJHZ.GS_jzmj", GetValue("QDGJHZ.GS_jzmj"));
                Sys_AppendAttribute(doc.Root, "QDGJHZ.GS_sgyjjdgcbfz", GetValue("QDGJHZ.GS_sgyjjdgcbfz"));
                Sys_AppendAttribute(doc.Root, "QDGJHZ.GS_jgyjjdgcbfz", GetValue("QDGJHZ.GS_jgyjjdgcbfz"));
                Sys_AppendAttribute(doc.Root, "QDGJHZ.GS_kgrq", GetDateValue("QDGJHZ.GS_kgrq"));
                Sys_AppendAttribute(doc.Root, "QDGJHZ.GS_jgrq", GetDateValue("QDGJHZ.GS_jgrq"));
                Sys_AppendAttribute(doc.Root, "QDGJHZ.GS_bzrq", GetDateValue("QDGJHZ.GS_bzrq"));

                // The value includes literal quote characters, so the stored attribute text is
                // "3.0" with the quotes.
                Sys_AppendAttribute(doc.Root, "版本", "\"3.0\"");
                Sys_AppendAttribute(doc.Root, "导入文件", "\"*.qd;*.xm;*.qdz;*.xms;*.dhzt;*.xmt;*.gln;*.gld;*.xml\"");

                //计价文件
                XElement vJJWJ = getxmlelement(doc.Root, "计价文件");
                // The element returned for "计价文件" is filled by DoExport_JJWJ.
                DoExport_JJWJ(vJJWJ);

                //工程技术经济指标
                XElement vGCJSJJZB = getxmlelement(doc.Root, "工程技术经济指标");
                // The technical-economic indicator element is filled by ExportDocInfo from
                // ProjectDoc.
                ExportDocInfo(vGCJSJJZB, ProjectDoc);
            }
            catch
            {
                // Any failure in the steps above ends up as this one message. The original
                // exception is not attached as an inner exception.
                throw new Exception("设置附件底稿文档时出错");
            }
        }

        private string GetValue(string a)
        {
            // The key must be non-empty, present in the summary data and not null. Otherwise the
            // result is "". A non-string value makes the cast below throw.
            if ((!string.IsNullOrEmpty(a) && GetSummaryData().ContainsKey(a)) && (GetSummaryData()[a] != null))
            {
                return (string)GetSummaryData()[a];
            }
            return "";
        }
        private double GetDoubleValue(string a, int b = -1)
        {
            double num;
            if (double.TryParse(this.GetValue(a), out num))
            {
                // b = -1, the default, means no rounding. For example, "12.3456" with b = 2 is
                // rounded through round(12.3456, 2).
                if (b != -1)
                {
                    return this.round(num, b);
                }
                return num;
            }
            // Text that cannot be parsed, including an empty string, gives 0.0.
            return 0.0;
        }
        private string GetDateValue(string a)
        {
            DateTime time;
            // Parsing uses DateTime.TryParse with the current culture. A parsed value is written
            // as eight digits in year, month, day order, and anything unparsable gives "".
            if (DateTime.TryParse(this.GetValue(a), out time))
            {
                return time.ToString("yyyyMMdd");
            }
            return "";
        }

        private void DoExport_JJWJ(XElement a)
        {
            try
            {
                // The three sub-elements are created and filled in this order, so they appear in
                // the document in this order.
                XElement jcq = getxmlelement(a, "建筑安装费项目");
                this.DoExport_JSDW(jcq);
                XElement qtfy = getxmlelement(a, "土建项目");
                this.DoExport_TJXM(qtfy);
                XElement jcxm1 = getxmlelement(a, "措施项目费项目");
                this.DoExport_CSXM(jcxm1);
            }
            catch (Exception)
            {
                // Any exception from the three sub-exports is replaced by this single message.
                throw new Exception("设置计价文件错误");
            }
        }
        internal string GetGcgkValue(string a)
        {
            // Returns the first Gcgk entry whose Name equals a exactly.
            GcgkItem item = ((Gcms)ProjectDoc.Gcms).Gcgk.Find(x => x.Name == a);
            if (item == null)
            {
                return "";
            }
            // A missing entry or a null issgf both give "".
            var local1 = ((object) item.issgf) ?? "";
            return ((string)local1);
        }

        public void DoExport_JSDW(XElement vJSDW)
        {
            try
            {
                // Only this attribute takes a real value, read from the summary key "建筑安装费项目". The
                // rest are written as empty strings, so the attributes are always present.
                Sys_AppendAttribute(vJSDW, "是否暂估项目", this.GetValue("建筑安装费项目"));
                Sys_AppendAttribute(vJSDW, "暂估价", "");
                Sys_AppendAttribute(vJSDW, "暂估说明", "");
                Sys_AppendAttribute(vJSDW, "激活名称", "");
                Sys_AppendAttribute(vJSDW, "激活代码", "");
                Sys_AppendAttribute(vJSDW, "激活说明", "");
                Sys_AppendAttribute(vJSDW, "备注", "");
            }
            catch
            {
                throw new Exception("设置计价文件项目内容错误");
            }
        }

        private void DoExport_TJXM(XElement a)
        {
            try
            {
                // The amount is read as text from the summary key "土建项目" and written unformatted.
                // The name, code and description attributes are always empty.
                string value = this.GetValue("土建项目");
                Sys_AppendAttribute(a, "土建项目金额", value);
                Sys_AppendAttribute(a, "土建项目名称", "");
                Sys_AppendAttribute(a, "土建项目代码", "");
                Sys_AppendAttribute(a, "土建项目说明", "");
            }
            catch
            {
                throw new Exception("设置土建项目内容错误");
            }
        }

    }
}
