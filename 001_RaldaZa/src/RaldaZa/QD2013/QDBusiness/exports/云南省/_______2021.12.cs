/*
 * Writes a project list item, or a single fee item, as child nodes of an XML element for a Yunnan
 * export format. The list-item overload first gathers amounts from the item's fee table and from
 * its calculated-info entries into local variables. It then writes them as nodes, zeroing most
 * amounts when IsZb is set and leaving several nodes out in the web version. For non-IsZb exports
 * it descends into the item's children through ExportSubItem and ExportCSqlList. Both overloads
 * read the class flags IsZb, IsExportYnDz, JjGfDate and Format, and wrap any failure in a new
 * Exception whose text includes the original message.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework;
using RaldaZa.Framework.BS;
using RaldaZa.Framework.XmPublic;
using RaldaZa.QD2013.BS;
using RaldaZa.QD2013.PrjCalc;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// Collects the item's amounts in two passes, fee table then calculated info, before any
        /// node is written, so every output node sees the final values.
        /// </summary>
        private void ExportXmlItem(XElement pNode, XmItem item)
        {
            try
            {
                // Every amount starts at 0, so a category missing from both sources is still
                // exported, as 0.
                double laborRate = 0;
                double materialRate = 0;
                double machineRate = 0;
                double overheadRate = 0;
                double profitRate = 0;
                double riskRate = 0;
                double quantityTotal = 0;
                double weiguiClfRate = 0;

                double regulateRate = 0;
                double areZlFeeRate = 0;

                double fixtureRate = 0;
                double jjDxClfRate = 0;
                double laborAdjustRate = 0;
                double normLaborRate = 0;

                FyTable fyTable = (FyTable)GetProjectHelper().FyHelper.GetFyTable(item);
                if (fyTable != null)
                {
                    // Each category is tested with its own if, not else-if. If a category appears
                    // in more than one entry, the last one visited wins.
                    fyTable.ForEachElements<FyItem>(fy =>
                    {

                        if (fy.FyLB == nameof(FyItem.FyLB_人工费))
                        {
                            laborRate = fy.FyJe;
                        }

                        if (fy.FyLB == nameof(FyItem.FyLB_材料费))
                        {
                            materialRate = fy.FyJe;
                        }

                        if (fy.FyLB == nameof(FyItem.FyLB_机械费))
                        {
                            machineRate = fy.FyJe;
                        }
                        if (fy.FyLB == nameof(FyItem.FyLB_管理费))
                        {
                            overheadRate = fy.FyJe;
                        }
                        if (fy.FyLB == nameof(FyItem.FyLB_利润))
                        {
                            profitRate = fy.FyJe;
                        }
                        if (fy.FyLB == nameof(FyItem.FyLB_风险))
                        {
                            riskRate = fy.FyJe;
                        }
                        if (fy.FyLB == nameof(FyItem.FyLB_人工费_定额))
                        {
                            normLaborRate = fy.FyJe;
                        }

                        if (fy.FyLB == nameof(FyItem.FyLB_规费))
                        {
                            regulateRate = fy.FyJe;
                        }

                        if (fy.FyLB == "01_023")
                        {
                            fixtureRate = fy.FyJe;
                        }
                    }, true, true, true);
                }
                    // This runs whether or not a fee table was found, so calculated-info amounts
                    // are exported even when fyTable is null.
                    ICalcedInfo calcedInfo = item.CalcedInfo;
                    if (calcedInfo != null)
                    {
                        foreach (var info in calcedInfo.GetInfoItems())
                        {
                            // Entries with no IfNormal tag can match no name below and are
                            // skipped.
                            if (string.IsNullOrEmpty(info.IfNormal))
                            {
                                continue;
                            }

                            // Trimming lets a tag padded with spaces still match the exact names
                            // compared below.
                            string infoName = info.IfNormal.Trim();
                            if (infoName == nameof(info.IfNormal_合计费))
                            {
                                quantityTotal = info.DInt;
                            }
                            else if (infoName == nameof(info.IfNormal_其他措施费) || infoName == "[企业管理费]")
                            {
                                weiguiClfRate = info.DInt;
                            }
                            else if (infoName == "[已标化安全文明施工费]")
                            {
                                areZlFeeRate = info.DInt;
                            }
                            else if (infoName == nameof(info.IfNormal_设备费))
                            {
                                jjDxClfRate = info.DInt;
                            }
                            else if (infoName == nameof(info.IfNormal_人工费))
                            {
                                laborAdjustRate = info.DInt;
                            }
                        }
                    
                    }

                AddXmlNode(pNode, "zbSort", item.ZbSortInfo);
                AddXmlNode(pNode, "BGDate", item.BgDate);
                AddXmlNode(pNode, "BaseBgVersion", item.BaseBgVersion);
                AddXmlNode(pNode,nameof(item.DlNote), item.DlNote);
                AddXmlNode(pNode, nameof(item.ArBudgetVersion), item.ArBudgetVersion);
                AddXmlNode(pNode, nameof(item.CostScope), item.CostScope);

                // Under IsZb each amount is written as 0 rather than rounded, so the node names
                // stay present with empty amounts.
                AddXmlNode(pNode, nameof(item.DjZc), IsZb ? 0d : RoundValue(item.DjZc));
                AddXmlNode(pNode, nameof(laborRate), IsZb ? 0d : RoundValue(laborRate));
                AddXmlNode(pNode, nameof(materialRate), IsZb ? 0d : RoundValue(materialRate));
                AddXmlNode(pNode, nameof(machineRate), IsZb ? 0d : RoundValue(machineRate));
                AddXmlNode(pNode, nameof(overheadRate), IsZb ? 0d : RoundValue(overheadRate));
                AddXmlNode(pNode, nameof(profitRate), IsZb ? 0d : RoundValue(profitRate));
                AddXmlNode(pNode, nameof(riskRate), IsZb ? 0d : RoundValue(riskRate));
                AddXmlNode(pNode, nameof(normLaborRate), IsZb ? 0d : RoundValue(normLaborRate));

                // The web version leaves these nodes out entirely instead of writing zeros.
                if (!GeneralUtils.IsRaldaZaWebVersion())
                {
                    AddXmlNode(pNode, nameof(weiguiClfRate), IsZb ? 0d : RoundValue(weiguiClfRate));
                    AddXmlNode(pNode, nameof(areZlFeeRate), IsZb ? 0d : RoundValue(areZlFeeRate));
                }

                AddXmlNode(pNode, nameof(regulateRate), IsZb ? 0d : RoundValue(regulateRate));

                if (!GeneralUtils.IsRaldaZaWebVersion())
                {
                    AddXmlNode(pNode, nameof(jjDxClfRate), IsZb ? 0d : RoundValue(jjDxClfRate));
                }

                // A JcType outside the three cases leaves the name empty. The label then reads
                // "清单计价--" followed by JCLB_tsxx.
                string jcTypeName = "";
                switch (item.JcType)
                {
                    case XmZjfs.DjFs:
                        jcTypeName = "单价法";
                        break;
                    case XmZjfs.HjFs:
                        jcTypeName = "综合单价分析法";
                        break;
                    case XmZjfs.YjFs:
                        jcTypeName = "指标单价法";
                        break;
                }

                // Example: JcType HjFs with JCLB_tsxx "A" gives "清单计价-综合单价分析法-A".
                string jclb = string.Format("{0}-{1}", "清单计价", jcTypeName);
                jclb = jclb + string.Format("-{0}", item.JCLB_tsxx);
                AddXmlNode(pNode, "CBFBLX", jclb);
                AddXmlNodeStr(pNode, "GCQYMC", item.CbDwMc);
                // RGFBC is written only when all three hold: the Yunnan electronic export flag is
                // on, the build is not the web version, and JjGfDate is 2013.
                if (IsExportYnDz)
                {
                    if (!GeneralUtils.IsRaldaZaWebVersion() && JjGfDate == 2013)
                    {
                        AddXmlNode(pNode, "RGFBC", IsZb ? 0d : RoundValue(laborAdjustRate));
                    }

                    if (Format.Contains("云南省通用格式"))
                    {
                        AddXmlNode(pNode, "LASNEM", IsLasnemItem(item));
                    }
                }

                if (!GeneralUtils.IsRaldaZaWebVersion())
                {
                    AddXmlNode(pNode, "QDLBBM", csDzTypeHelper.GetEnumValue("项目清单类别", item.QdLbGuid));
                }

                if (!GeneralUtils.IsRaldaZaWebVersion())
                {
                    AddXmlNode(pNode, "TZXGDY", item.TzSub);//特征描述
                }

                if (!GeneralUtils.IsRaldaZaWebVersion())
                {
                    AddXmlNode(pNode, "RGFNRZH", item.RgfNr);//人工费内容说明
                }

                // Unlike the rate nodes, the quantity total is written unrounded and is not zeroed
                // under IsZb.
                AddXmlNode(pNode, "Qdgczlhj", quantityTotal);

                // Child rows are exported only when IsZb is off. Each child gets its own Sb
                // element under a single SWHTZB group.
                if (!IsZb)
                {
                    XElement xElement = AddGroupXmlNode(pNode, "SWHTZB");
                    foreach (var item2 in item.Child)
                    {
                        var xElement2 = AddGroupXmlNode(xElement, "Sb");
                        ExportSubItem(xElement2, item2);
                    }

                    // An empty or missing FyBz table falls back to the table built by Calctor.
                    // Only the presence of a table is checked here; the table itself is not passed
                    // on.
                    var bFyItem = item.FyBz as FyTable;
                    if (bFyItem == null || bFyItem.IsEmpty())
                    {
                        bFyItem = Calctor.GetFyItem(item) as FyTable;
                    }
                    if (bFyItem != null)
                    {
                        // The `as` cast yields null when Child is not an XmList, and that null is
                        // what ExportCSqlList receives.
                        ExportCSqlList(pNode, item.Child as XmList);
                    }

                }

            }
            catch (System.Exception ex)
            {
                // The wrapped exception carries the original message in its text but not as an
                // inner exception.
                throw new System.Exception($"导出清单时候发生错误，错误：{ex.Message}");
            }
        }
        /// <summary>
        /// Returns true only when QdLbGuid equals the literal exactly. The comparison is ordinal
        /// and case-sensitive, and a null value returns false.
        /// </summary>
        private bool IsLasnemItem(XmItem tItem)
        {
            bool ret = false;



            string format = tItem.QdLbGuid;


            if (format == "云LASNEM")
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Writes one fee item. Apart from the IsZb handling of the amount and the rate, every
        /// field is copied as it is.
        /// </summary>
        private void ExportXmlItem(XElement pNode, FyItem item)
        {
            try
            {
                AddXmlNode(pNode, nameof(item.FyLB), item.FyLB);
                // The element names BGDate and BaseBgVersion are reused here to carry the fee code
                // and fee name. They do not hold the fields of the same name in the list-item
                // overload.
                AddXmlNode(pNode, "BGDate", item.FyCode);
                AddXmlNode(pNode, "BaseBgVersion", item.FyName);

                // Under IsZb, fees with the listed category codes are written as 0 through
                // AddXmlNodeStr. All other codes are still rounded and exported.
                if (IsZb)
                {
                    switch (item.FyLB)
                    {
                        case "01_021":
                        case "01_022":
                        case "01_023":
                        case "01_024":
                        case "01_005":
                        case "02_004":
                            AddXmlNodeStr(pNode, nameof(item.FyJe), 0);
                            break;
                        default:
                            AddXmlNode(pNode, nameof(item.FyJe), RoundValue(item.FyJe));
                            break;
                    }
                }
                else
                {
                    AddXmlNode(pNode, nameof(item.FyJe), RoundValue(item.FyJe));
                }
                AddXmlNode(pNode, "FYID", item.FyLB);
                // The text form is "0" when FyJe is zero. Otherwise it is FyValue, not FyJe,
                // converted to a string.
                AddXmlNode(pNode, "FyJeText", item.FyJe.IsZero() ? "0" : Convert.ToString(item.FyValue));

                // The exported rate defaults to 100. Examples: under IsZb it is always 100;
                // otherwise an FyBl of 0 gives 100 and an FyBl of 15 gives 15.
                double rate = 0;
                if (IsZb)
                {
                    rate = 100;
                }
                else
                {
                    rate = item.FyBl.IsZero() ? 100 : item.FyBl;
                }
                AddXmlNode(pNode, nameof(item.FyBl), rate);

                // The note comes from GetFyNote rather than item.Note directly, so it may differ
                // from the stored note.
                AddXmlNodeStr(pNode, nameof(item.Note), GetFyNote(item));
                AddXmlNode(pNode, "CBFBLX", item.FyType);
                AddXmlNodeStr(pNode, "GCQYMC", item.CbDwMc);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception($"导出费用时候发生错误，错误：{ex.Message}");
            }
        }
    }
}
