using RaldaZa.Framework.Core;
using RaldaZa.QD2013.IO;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出
    {

        private void WriteXmGct(XElement node, Model.Fxgc xmgc)
        {
            // The adjust coefficient is always exported as 0.
            SetInt(node, "FY_COMPREHENSIVE_ADJUST_COEFFICIENT", 0);
            SetString(node, "NAME", xmgc.Name);
            SetString(node, "EXTRA_INFO", xmgc.Remark);
            SetInt(node, "ID", xmgc.AutoID);

            // One REPORT_UNIT_PRICE child is added per item, in the order the items are listed.
            foreach (var xmItem in xmgc.Items)
            {
                var item = AddElement(node, "REPORT_UNIT_PRICE");
                WriteUnitItem(item, xmItem);
            }
        }

        private void WriteUnitItem(XElement node, Model.XmItem unitItem)
        {
            try
            {
                // Every component stays 0 when the item has no calculated info or lacks that
                // entry, so the node always carries all cost fields.
                var dwgcUnsHj = 0.0;      // 人工费
                var dwgcClfHj = 0.0;      // 材料费
                var dwgcJxfHj = 0.0;      // 机械费

                double 基本直接费 = 0.0;
                double 其他直接费 = 0.0;
                double 现场经费 = 0.0;
                double 间接费 = 0.0;
                double 利润 = 0.0;
                double 材料价差调整费 = 0.0;
                double 税金 = 0.0;

                var calcInfo = unitItem.CalcedInfo;
                if (calcInfo != null)
                {
                    foreach (var item in calcInfo.GetInfoItems())
                    {
                        // Entries without an expression ID cannot be matched and are skipped.
                        // Trimming lets IDs padded with spaces still match a case.
                        if (string.IsNullOrEmpty(item.CalcExpressionItemID))
                        {
                            continue;
                        }
                        string cellName = item.CalcExpressionItemID.Trim();
                        // Entries whose ID matches no case are ignored, and a repeated ID
                        // overwrites the earlier value, so the last one wins. Labour unit price
                        // and main-material subtotal are skipped on purpose.
                        switch (cellName)
                        {
                            case CalcItemNames.人工单价:
                            case CalcItemNames.主材费小计:
                                continue;
                            case CalcItemNames.人工费调整小计:
                                // Labour is taken from the adjusted labour subtotal, not the raw
                                // one.
                                dwgcUnsHj = item.Value;
                                break;
                            case CalcItemNames.材料费小计:
                                dwgcClfHj = item.Value;
                                break;
                            case CalcItemNames.机械费小计:
                                dwgcJxfHj = item.Value;
                                break;
                            case CalcItemNames.基本直接费小计:
                                基本直接费 = item.Value;
                                break;
                            case CalcItemNames.其他直接费小计:
                                其他直接费 = item.Value;
                                break;
                            case CalcItemNames.现场经费小计:
                                现场经费 = item.Value;
                                break;
                            case CalcItemNames.间接费小计:
                                间接费 = item.Value;
                                break;
                            case CalcItemNames.利润:
                                利润 = item.Value;
                                break;
                            case CalcItemNames.材料价差调整费小计:
                                材料价差调整费 = item.Value;
                                break;
                            case CalcItemNames.税金:
                                税金 = item.Value;
                                break;
                        }

                    }

                }

                SetInt(node, "XMGC_DT_GROUPNO", 0);
                SetString(node, "CODE", unitItem.Dtbh);
                SetString(node, "NAME", unitItem.Name);

                string tzText = "";
                foreach (var tzItem in unitItem.Xmtz.XmTzItems)
                {
                    string tzLine = string.Format("{0}:{1}", tzItem.Name, tzItem.Value);
                    if (string.IsNullOrEmpty(tzLine))
                    {
                        continue;
                    }
                    tzText = string.Concat(tzText, tzLine, ";");
                }
                // This drops the trailing separator, so "A:1;B:2;" becomes "A:1;B:2". TrimEnd
                // strips every trailing ';', including any that end the last value.
                if (tzText.Contains(';'))
                {
                    tzText = tzText.TrimEnd(';');
                }
                // Custom feature text replaces the joined name:value list completely.
                SetString(node, "XMGC_TZ", unitItem.Xmtz.IsCustom ? unitItem.Xmtz.CustomText : tzText);

                SetString(node, "XMGC_DT_UNIT", unitItem.Unit);
                SetDouble(node, "XMGC_GCLDTJGH2", unitItem.Gcl);    // 工程量
                SetDouble(node, "AMOUNT", unitItem.Hj);
                SetDouble(node, "XMGC_UNS_HJ", dwgcUnsHj);         // 其中人工费
                SetDouble(node, "XMGC_CLF_HJ", dwgcClfHj);         // 其中材料费
                SetDouble(node, "XMGC_JXF_HJ", dwgcJxfHj);         // 其中机械费

                SetDouble(node, "基本直接费", 基本直接费);
                SetDouble(node, "其他直接费", 其他直接费);
                SetDouble(node, "现场经费", 现场经费);
                SetDouble(node, "间接费", 间接费);
                SetDouble(node, "利润", 利润);
                SetDouble(node, "材料价差调整费", 材料价差调整费);
                SetDouble(node, "税金", 税金);

                string zjfs = "";
                // An unlisted pricing mode leaves zjfs empty, giving "ZJFS:;REMARK:...".
                switch (unitItem.Zjfs)
                {
                    case Model.XmZjfs.DjFs:
                        zjfs = "DjFs";
                        break;
                    case Model.XmZjfs.HjFs:
                        zjfs = "HjFs";
                        break;
                    case Model.XmZjfs.YjFs:
                        zjfs = "YjFs";
                        break;
                }
                // EXTRA_INFO packs the mode and remark as "ZJFS:HjFs;REMARK:text". The remark is
                // written even when it is empty.
                string extraInfo = string.Format("{0}:{1};", "ZJFS", zjfs);
                extraInfo = string.Concat(extraInfo, string.Format("REMARK:{0}", unitItem.Remark));
                SetString(node, "EXTRA_INFO", extraInfo);
                SetInt(node, "ID", unitItem.AutoID);

                if (IsExportYnDz)
                {
                    // The 2013 marker is written only when the fee date is exactly 2013. The
                    // main-item flag is set to false on every guideline export.
                    if (JjGfDate == 2013)
                    {
                        SetInt(node, "XMGC_JJGF_2013", 0);
                    }
                    SetBool(node, "XMGC_IS_MAIN", false);
                }

                // The XMGC_ITEMS container is always added, even when there are no sub-items.
                var subItemsNode = AddElement(node, "XMGC_ITEMS");
                foreach (var subItem in unitItem.SubItems)
                {
                    var subNode = AddElement(subItemsNode, "XMGC_ITEM");
                    WriteSubItem(subNode, subItem);
                }

                var fyTable = unitItem.FyTable;
                if (fyTable == null || fyTable.IsEmpty())
                {
                    // An item without a usable fee table gets one calculated here, so the export
                    // carries fee lines even when none were stored. A stored, non-empty table is
                    // used as is.
                    fyTable = Calctor.CalcFyTable(unitItem);
                }
                if (fyTable != null)
                {
                    WriteFyList(node, fyTable.FyList);
                }
            }
            catch
            {
                // Any failure while writing this item ends up as this single message.
                throw new Exception("导出单价分析数据失败");
            }
        }

        private void WriteFys(XElement node,Model.FyItem fyItem)
        {
            SetInt(node, "GCFYHZ_GROUPNO", 0);
            SetString(node, "CODE", fyItem.Code);
            SetString(node, "NAME", fyItem.Name);
            SetDouble(node, "AMOUNT", fyItem.Fa);
            SetString(node, "GCFYHZ_EXTRANAME", "");
            SetString(node, "GCFYHZ_GSFS", fyItem.Fafy.ToStringNullTrim());
            SetDouble(node, "GCFYHZ_TZ", fyItem.Rate);
            // The fee type and group number are fixed for every fee line written here.
            SetInt(node, "GCFYHZ_TYPE", 8);
            SetString(node, "EXTRA_INFO", fyItem.Remark);
            SetInt(node, "ID", fyItem.AutoID);
        }

#if SECOND_COPY
        private void WriteFyItem(XElement node, Model.FyItem fyItem)
        {
            SetString(node, "CODE", fyItem.Code);
            SetString(node, "NAME", fyItem.Name);
            SetDouble(node, "GCFYHZ_FY", fyItem.Fa);
            SetString(node, "EXTRA_INFO", fyItem.Remark);
        }
#endif
    }
}
