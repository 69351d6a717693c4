/*
 * Builds parts of an XML export for a unit project (Dwgc) by adding child elements under a given
 * root. CalcProjectItem adds qtfx elements for selected fee items. CalcFxgcItems and
 * LOAD_TOTAL_COST both write an lfdf element with the project's cost totals, then one fxgc element
 * per sub-catalog. LOAD_COM_DATA turns an element's calculated info items into ten fixed cost
 * nodes. LOAD_FXGC_DATA fills each fxgc with its own fields, a nested lfdf and caitem children.
 * Elements are appended in call order, so the XML order follows these calls and their collections.
 */
using System;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using RaldaZa.QD2013;
using System.Data.SQLite;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Business.tree;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Only fee items whose GUID is exactly 0-, 6A- or 6B- are exported, each as a separate
        /// qtfx child of root. A null dwgc adds nothing.
        /// </summary>
        private void CalcProjectItem(XElement root, Dwgc dwgc = null)
        {
            Action<XElement, FyItem> f = this.AppendFyItem;
            if (dwgc != null)
            {
                foreach (FyItem fyitem in dwgc.FyItems)
                {
                    if (fyitem.GUID == "0-" || fyitem.GUID == "6A-" || fyitem.GUID == "6B-")
                    {
                        var fxElem = this.CreateChildNode(root, "qtfx");
                        f(fxElem, fyitem);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the project totals first, then one fxgc per entry of dwgc.Catalogs, skipping Guid
        /// 1-. Each fxgc gets only its direct items (total false). A null dwgc still yields an lfdf
        /// with all ten values at zero.
        /// </summary>
        private void CalcFxgcItems(XElement root, Dwgc dwgc = null)
        {
            XElement lfxElem = this.CreateChildNode(root, "lfdf");
            this.LOAD_COM_DATA(lfxElem, dwgc);
            if (dwgc != null)
            {
                foreach (Fxgc fxgc in dwgc.Catalogs)
                {
                    if (fxgc.Guid == "1-")
                    {
                        continue;
                    }
                    var fxElem = this.CreateChildNode(root, "fxgc");
                    this.LOAD_FXGC_DATA(fxElem, fxgc, false);
                }
            }
        }
        
        /// <summary>
        /// Same layout as CalcFxgcItems, but it enumerates dwgc itself, skips no Guid and passes
        /// total true, so each fxgc lists all nested items. Any failure surfaces as a new Exception
        /// with a fixed message.
        /// </summary>
        private void LOAD_TOTAL_COST(XElement root, Dwgc dwgc = null)
        {
            try
            {
                XElement fxElem = this.CreateChildNode(root, "lfdf");
                this.LOAD_COM_DATA(fxElem, dwgc);
                if (dwgc != null)
                {
                    foreach (Fxgc fxgc in dwgc)
                    {
                        XElement itemElem = this.CreateChildNode(root, "fxgc");
                        this.LOAD_FXGC_DATA(itemElem, fxgc, true);
                    }
                }
            }
            catch
            {
                throw new Exception("填充工程数据时，处理分部分项导出数据异常！");
            }
        }

        private void LOAD_COM_DATA(XElement a, CmElement b = null)
        {
            try
            {
                // Every total starts at zero. A null element, a missing CalcedInfo or an absent
                // name leaves that node at 0.
                double rgf = 0.00, hrgf = 0.00, clf = 0.00, jxxf = 0.00, zjf = 0.00, jsxmzjf = 0.00,jrgf=0.00, dxxf = 0.00 ,xftzs=0.00, glf = 0.00;
                string name;
                if (b != null && b.CalcedInfo != null)
                {
                    foreach (IInfoItem item in b.CalcedInfo.GetInfoItems())
                    {
                        if (string.IsNullOrEmpty(item.Name))
                        {
                            continue;
                        }
                        // Names are trimmed before matching, so surrounding spaces still match,
                        // and unknown names are ignored. For a repeated name the later item
                        // overwrites the earlier value.
                        switch (name = item.Name.Trim())
                        {
                            case "qfrUnitCost":
                                rgf = item.Value;
                                break;
                            case "hrUnitCost":
                                hrgf = item.Value;
                                break;
                            // Material and main material are summed into one value: clUnitCost 10
                            // plus zcUnitCost 5 gives f_third 15.
                            case "clUnitCost":
                            case "zcUnitCost":
                                clf += item.Value;
                                break;
                            case "zjUnitCost":
                                zjf = item.Value;
                                break;
                            case "jsxmzjf":
                                jsxmzjf = item.Value;
                                break;
                            case "cjf":
                                jxxf = item.Value;
                                break;
                            case "jrgf":
                                jrgf = item.Value;
                                break;
                            case "jqjxxf":
                                dxxf = item.Value;
                                break;
                            case "qtxf":
                            case "qtxfUnitCost":
                                xftzs = item.Value;
                                break;
                            case "glf":
                                glf = item.Value;
                                break;
                            // fbfy is not collected into a total. Each such item is passed on at
                            // once, with its untrimmed name.
                            case "fbfy":
                                this.jKlrY2RPQNl(a, "fee_item", item.Value, item.Name);
                                break;
                        }
                    }
                }
                // All ten nodes are written on every call, in this fixed order. f_total carries
                // jrgf and comes before f_seven.
                this.SetDoubleNode(a, "f_first", rgf);
                this.SetDoubleNode(a, "f_second", hrgf);
                this.SetDoubleNode(a, "f_third", clf);
                this.SetDoubleNode(a, "f_four", jxxf);
                this.SetDoubleNode(a, "f_five", zjf);
                this.SetDoubleNode(a, "f_six", jsxmzjf);
                this.SetDoubleNode(a, "f_total", jrgf);
                this.SetDoubleNode(a, "f_seven", dxxf);
                this.SetDoubleNode(a, "f_eight", xftzs);
                this.SetDoubleNode(a, "f_nine", glf);
            }
            catch
            {
                throw new Exception("填充工程数据时，装载费用信息异常");
            }
        }

        private void LOAD_FXGC_DATA(XElement a, Fxgc b, bool total = false)
        {
            try
            {
                // Several fields get fixed empty strings or zero. Only dxth, caculate_base_fee and
                // caculate_fee come from the catalog.
                this.SetStringNode(a, "id", "");
                this.SetStringNode(a, "dxth", b.Guid);
                this.SetStringNode(a, "skill_fee_coefficient_calc_way", "");
                this.SetStringNode(a, "skill_fee_coefficient_ns_goalseek", "");
                this.SetDoubleNode(a, "skill_fee_coefficient_total_amount", 0.00);
                this.SetDoubleNode(a, "caculate_base_fee", b.CalcBase);
                this.SetStringNode(a, "fee_rate_file_code", "");
                this.SetStringNode(a, "caculate_fee", b.Formula);
                XElement cmElem = this.CreateChildNode(a, "lfdf");
                this.LOAD_COM_DATA(cmElem, b);
                // total chooses AllXmItems over XmItems. Each item becomes a caitem child after
                // the lfdf child, in collection order.
                if (total)
                {
                    foreach (XmItem item in b.AllXmItems)
                    {
                        XElement caElem = this.CreateChildNode(a, "caitem");
                        this.FillXmItem(caElem, item);
                    }
                }
                else
                {
                    foreach (XmItem item in b.XmItems)
                    {
                        XElement caElem = this.CreateChildNode(a, "caitem");
                        this.FillXmItem(caElem, item);
                    }
                }
            }
            catch
            {
                throw new Exception("填充工程数据时，装载分部分项数据异常");
            }
        }
    }
}
