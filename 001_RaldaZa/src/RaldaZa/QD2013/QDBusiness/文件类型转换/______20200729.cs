/*
 * Imports the "其他项目表" summary rows of an XML node into a catalog's cost fields and running totals,
 * recalculates unit projects, classifies fee lines, picks report templates and loads software
 * variables. 导入汇总表 routes each row's 金额 to a Gcgk key chosen by its 序号 text. Unless 是否项目导入 is set,
 * it also adds that amount to one of the class's total fields. 设置报表模板 stores the chosen template
 * on the unit project before reloading its fee summary and bill template.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换 {
    public partial class 导入云南导则20200729: YnDzTranf, IFjDzTranf {
        /// <summary>
        /// Returns without changes if the node, the "其他项目表" child or its "行" rows are missing. Rows
        /// with an empty or absent 序号 are skipped, and unmatched 序号 values are ignored.
        /// </summary>
        private void 导入汇总表(GcCatalog a, XElement b) {
            if (b == null) {
                return;
            }

            var xelement = b.Element("其他项目表");
            if (xelement == null) {
                return;
            }

            var elements = xelement.Elements("行");
            if (!elements.Any()) {
                return;
            }

            // Importing into a Document turns off the running-total updates below. This method
            // never clears the flag, so it stays set for later calls.
            if (a is Document) {
                是否项目导入 = true;
            }

            foreach (var item in elements) {
                var name = (string)item.Attribute("序号");
                if (string.IsNullOrEmpty(name)) {
                    continue;
                }

                // With duplicate rows, totals keep adding while the Gcgk key keeps the last value.
                // For example, two 规费 rows of 100 and 50 add 150 to 规费合计 but leave soxm_zg at 50.
                double num = item.AttribAs<double>("金额");
                switch (name) {
                    // "序号" and "招标代理服务费" share this branch. It re-reads 金额, which gives the same
                    // value as num.
                    case "序号":
                    case "招标代理服务费":
                        if (!是否项目导入) {
                            措施项目费 += item.AttribAs<double>("金额");
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("soxm_bla", num);
                        break;
                    case "规费":
                        if (!是否项目导入) {
                            规费合计 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("soxm_zg", num);
                        break;
                    case "其他项目费":
                        if (!是否项目导入) {
                            其他项目费 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("sbjia", num);
                        break;
                    // Unlike the other branches, 税前工程造价 is accumulated even during a project
                    // import, and no Gcgk value is written.
                    case "总计":
                        税前工程造价 += num;
                        break;
                    case "中小企业保护":
                    case "拦标价总价":
                        if (!是否项目导入) {
                            拦标价总价 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("B45", num);
                        break;
                    case "按新标准增加的费用明细":
                        if (!是否项目导入) {
                            税金 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("azbzzjfy", num);
                        break;
                    case "1明细":
                        if (!是否项目导入) {
                            分部分项工程费 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("soxm_fb", num);
                        break;
                    case "明细":
                        if (!是否项目导入) {
                            明细合计 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("soxm_qita", num);
                        break;
                    case "检测费":
                        if (!是否项目导入) {
                            其他措施费 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("jiancef", num);
                        break;
                    case "优质工程增加费":
                        if (!是否项目导入) {
                            其他规费 += num;
                        }
                        ((Gcms)a).Gcgk.SetValueAs<double>("yzgczjf", num);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs 计算单位工程 with addPrice on every Dwgc catalog in the document.
        /// </summary>
        private void 计算全部单位工程(Document a) {
            a.ForEachCatalogs<Dwgc>(delegate(Dwgc x) {
                计算单位工程(x, addPrice: true);
            }, true, true);
        }

        /// <summary>
        /// Classifies a fee line by its name a and a secondary value b. The name "其他项目费" wins
        /// regardless of b. Otherwise any non-empty b gives "其他工程", so ("税金", "") yields
        /// "分部分项及单价措施".
        /// </summary>
        private string 获取费用归类(string a, string b) {
            if (a == "其他项目费") {
                return "其他项目费";
            }

            if (!string.IsNullOrEmpty(b)) {
                return "其他工程";
            }

            return "分部分项及单价措施";
        }

        private void 设置报表模板(Dwgc a, Document b, string c, bool d) {
            string jsms = c;
            string jjlx = b.PrjConfig.XmJjlx;
            List<TemplateCenter.TemplateInfoItem> templateList = TemplateCenter.TemplateManager.GetTemplateList();
            string ration = a.PrjConfig.CalcRate.CalcType;
            // Leaves the unit untouched if its calc type, the document's XmJjlx or the mode string
            // c is empty. jjlx is used only in this check.
            if (string.IsNullOrEmpty(ration) || string.IsNullOrEmpty(jjlx) || string.IsNullOrEmpty(jsms)) {
                return;
            }

            List<TemplateCenter.TemplateInfoItem> source = templateList.Where(t => t.Cate.Contains(jsms)).ToList();
            TemplateCenter.TemplateInfoItem template = null;
            // Among templates whose Cate contains c, d selects the first default template, and
            // false selects the first common one.
            if (d) {
                template = source.Find(IsDefaultTemplate);
            } else {
                template = source.Find(IsCommonTemplate);
            }

            // BillTempType must be set here before Fyhz.Load and LoadBillTemplate, which read it.
            a.PrjConfig.BillTempType = template.Cate;
            a.PrjConfig.BillTypeName = template.Name;
            // The document takes the unit's template only when it has none, so the first unit
            // processed sets it.
            if (string.IsNullOrEmpty(b.PrjConfig.BillTempType)) {
                b.PrjConfig.BillTempType = template.Cate;
                b.PrjConfig.BillTypeName = template.Name;
            }

            a.PrjConfig.SoftVersion = GetSoftVersion();
            a.Fyhz.Load(a.PrjConfig.BillTempType, a.PrjConfig.CalcRate.CalcType, false, false);
            a.LoadBillTemplate(a.PrjConfig.BillTempType);
            a.IsCalculated = false;
            a.Gcss = true;
            a.IsChanged = false;
        }

        private void 加载软件变量(Document a) {
            try {
                SoftBlList = new SoftBLConfig().GetSoftBLList(Qy);
                已加载区域 = Qy;
            } catch {
                // On any load failure, 已加载区域 keeps its previous value and the document is marked
                // modified instead.
                a.SetModified(true);
            }
        }
    }
}
