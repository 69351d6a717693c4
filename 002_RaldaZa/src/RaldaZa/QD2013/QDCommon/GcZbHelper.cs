/*
 * Loads a province's GcZb.xml once into a static root and serves filtered slices of it. SetDwgc
 * chooses a working section from a category and a sub-item and stores it in the static xget. The
 * getters then read beneath that section, copying the child elements whose names belong to the
 * requested category ("单位工程", "分部分项" or "取费") into a new wrapper element. Both fields are static,
 * so every instance shares the loaded document and the current selection. SetDwgc must have set
 * xget before any getter runs.
 */
using System;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;


namespace RaldaZa.QD2013.QDCommon
{
    public class GcZbHelper
    {
        /// <summary>
        /// Shared by all instances and null until the first constructor call loads it.
        /// </summary>
        static XElement xroot = null;
        /// <summary>
        /// Section chosen by the latest SetDwgc call; every getter dereferences it directly, so it
        /// must be non-null first.
        /// </summary>
        static XElement xget = null;

        public GcZbHelper()
        {
            // Only the first instance reads the file, so a later change of AppSetting.CurProvince
            // does not reload the configuration for the rest of the process.
            if (xroot != null)
                return;

            string file = QdPath.GetProvinceConfigFile(AppSetting.CurProvince, "GcZb.xml");

            xroot = XElementEx.Load(file);
        }

        public XElement GetGcxx()
        {
            // Returns null when the selected section has no "工程信息" child.
            return xget.Element("工程信息");
        }


        public bool SetDwgc(string zy, string xmlb)
        {
            // Cleared first, so a zy/xmlb pair that matches no branch returns false; for example
            // zy "取费" with xmlb "其他项目" matches none of that branch's three names.
            xget = null;
            try
            {
                if (zy == "单位工程")
                {
                    // If the outer element is missing, Element returns null and the chained call
                    // throws, which the catch below handles.
                    xget = xroot.Element("工料机明细取费方式").Element("单位工程");
                }
                else if (zy == "分部分项")
                {
                    if (xmlb == "措施项目")
                        xget = xroot.Element("总价措施单独成表方式").Element("单位工程");
                    else if (xmlb == "其他项目")
                        xget = xroot.Element("价格类型").Element("单位工程");
                    else if (xmlb == "取费文件")
                        xget = xroot.Element("取费文件").Element("单位工程");
                    else if (xmlb == "总价措施")
                        xget = xroot.Element("是否输入实际税率").Element("单位工程");
                }
                else if (zy == "取费")
                {
                    if (xmlb == "独立费用计算方式")
                        xget = xroot.Element("独立费用计算方式").Element("单位工程");
                    else if (xmlb == "是否按实际费率计算独立费用")
                        xget = xroot.Element("是否按实际费率计算独立费用").Element("单位工程");
                    else if (xmlb == "税金计算方式")
                        xget = xroot.Element("税金计算方式").Element("单位工程");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // On any exception the whole root becomes the selection, so the result is true
                // whenever the document loaded and callers cannot tell this fallback from a real
                // match.
                xget = xroot;
                return xget != null;
            }
            return xget != null;
        }

        //获得所有的工程属性
        public XElement GetGcTz(string name)
        {
            // Always returns a non-null wrapper, which is empty when xget has no "工程属性" child or
            // name matches none of the three categories.
            XElement ret = new XElement("工程属性");
            XElement dwgc = xget.Element("工程属性");
            if (dwgc != null)
            {
                foreach (var node in dwgc.Elements())
                {
                    if(name=="单位工程" )
                    {
                        // Adding an element that already has a parent makes LINQ to XML copy it,
                        // so the returned wrapper does not alter the cached document.
                        if (node.Name.ToString() == "工料机明细取费方式")
                            ret.Add(node);
                    }
                    else if(name=="分部分项")
                    {
                        if (node.Name.ToString() == "总价措施单独成表方式"
                        || node.Name.ToString() == "价格类型" || node.Name.ToString() == "取费文件"
                        || node.Name.ToString() == "是否输入实际税率")
                            ret.Add(node);
                    }
                    else if (name == "取费")
                    {
                        if (node.Name.ToString() == "独立费用计算方式"
                        || node.Name.ToString() == "是否按实际费率计算独立费用"
                        || node.Name.ToString() == "税金计算方式")
                            ret.Add(node);
                    }
                   
                }
            }
            return ret;
        }

        public XElement GetGcZJZB()
        {
            XElement dwgc = null;
            // Unlike the sibling getters, this returns null rather than an empty wrapper when
            // either the outer or the nested same-named "单位工程组价指标" element is missing.
            dwgc = xget.Element("单位工程组价指标");
            if (dwgc == null)
                return null;
            else
                return dwgc.Element("单位工程组价指标");
        }

        public XElement GetGcJJZB(string name)
        {
            // Each missing level below returns this empty wrapper, so callers never see null from
            // this method.
            XElement ret = new XElement("分部分项工程组价指标");
            XElement dwgc = xget.Element("单位工程组价指标");
            XElement dwzj;

            if (dwgc == null)
                return ret;
            dwzj = dwgc.Element("分部分项工程组价指标");
            if (dwzj == null)
                return ret;

            // The category is compared on every call, and an unknown name returns the empty
            // wrapper.
            if (name == "单位工程")
            {
                foreach (var node in dwzj.Elements())
                {
                    if (node.Name.ToString() == "工程造价节约单价系数")
                    {
                        ret.Add(node);
                    }
                }
            }
            else if (name == "分部分项")
            {
                foreach (var node in dwzj.Elements())
                {
                    if (node.Name.ToString() == "工程造价涨价单价系数" || node.Name.ToString() == "安全文明施工费工程造价节约单价系数"
                        || node.Name.ToString() == "安全文明施工费工程造价涨价单价系数" || node.Name.ToString() == "负荷日期可调差材料人工合价")
                    {
                        ret.Add(node);
                    }
                }
            }
            else if (name == "取费")
            {
                foreach (var node in dwzj.Elements())
                {
                    if (node.Name.ToString() == "负荷日期可调差材料人工综合调整系数" || node.Name.ToString() == "负荷日期可调差材料"
                        || node.Name.ToString() == "负荷日期可调差人工")
                    {
                        ret.Add(node);
                    }
                }
            }
            return ret;
        }

        public XElement GetZyGljgZB(string name)
        {
            // Same filtering pattern as GetGcJJZB, but applied to the "人材机价格指标" child of
            // "单位工程组价指标".
            XElement ret = new XElement("人材机价格指标");
            XElement dwgc = xget.Element("单位工程组价指标");
            XElement gljg;

            if (dwgc == null)
                return ret;
            gljg = dwgc.Element("人材机价格指标");
            if (gljg == null)
                return ret;

            if (name == "单位工程")
            {
                foreach (var node in gljg.Elements())
                {
                    if (node.Name.ToString() == "工程操作方式")
                    {
                        ret.Add(node);
                    }
                }
            }
            else if (name == "分部分项")
            {
                foreach (var node in gljg.Elements())
                {
                    if (node.Name.ToString() == "措施项目操作方式" || node.Name.ToString() == "采用价格状态"
                        || node.Name.ToString() == "是否使用价格精度" || node.Name.ToString() == "整百折扣系数")
                    {
                        ret.Add(node);
                    }
                }
            }
            else if (name == "取费")
            {
                foreach (var node in gljg.Elements())
                {
                    if (node.Name.ToString() == "是否使用整百折扣系数" || node.Name.ToString() == "单位根据工程规格折算"
                        || node.Name.ToString() == "显示甲供材料")
                    {
                        ret.Add(node);
                    }
                }
            }

            return ret;

        }

        public XElement GetZyGclZB(string name)
        {
            // Same pattern again, on the "费用指标" child.
            XElement ret = new XElement("费用指标");
            XElement dwgc = xget.Element("单位工程组价指标");
            XElement gljg;

            if (dwgc == null)
                return ret;
            gljg = dwgc.Element("费用指标");
            if (gljg == null)
                return ret;

            if (name == "单位工程")
            {
                foreach (var node in gljg.Elements())
                {
                    if (node.Name.ToString() == "不计取管理费不计利润费率")
                    {
                        ret.Add(node);
                    }
                }
            }
            else if (name == "分部分项")
            {
                foreach (var node in gljg.Elements())
                {
                    if (node.Name.ToString() == "材料价格精度" || node.Name.ToString() == "总价措施项精度"
                        || node.Name.ToString() == "计算精度" || node.Name.ToString() == "其它项中的包括项中的暂列按实时计算金额")
                    {
                        ret.Add(node);
                    }
                }
            }
            else if (name == "取费")
            {
                foreach (var node in gljg.Elements())
                {
                    // Names must match exactly, including the comma inside the first name, or the
                    // node is skipped.
                    if (node.Name.ToString() == "采用综合单价时,价格状态也赋值" || node.Name.ToString() == "安全生产防护用具设施用具不计管理费"
                        || node.Name.ToString() == "小数点后数值精度")
                    {
                        ret.Add(node);
                    }
                }
            }

            return ret;
        }
    }
}
