/*
 * Builds the project part of a Yunnan electronic-bid XML document. FillProjectInfo_云南 writes the
 * project header fields. It hands the bidder block to FillBidderProject_云南 and the extra key/value
 * block to FillAddtionalInfos_云南. For one export format it then writes an ordered FeeInfos list,
 * mixing the project's fee items with three specially computed entries, all numbered by one
 * running index. It ends with the Unit elements built from the catalogs. Each filling method
 * catches any exception and throws a new one whose message starts with the method's name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Business;

using RaldaZa.QD2013.Model;

namespace  RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        internal virtual void FillProjectInfo_云南(XElement el_ConstructProject)
        {
            // A null element means there is nothing to fill, so the method returns without writing
            // anything.
            if (el_ConstructProject == null)
                return;
            try
            {
                #region
                AddTextElement(el_ConstructProject, "NameKey", GetVariableText("工程名称"));
                AddTextElement(el_ConstructProject, "KeyName", (string)Globals.GetVariableValue("CODE"));
                AddTextElement(el_ConstructProject, "AreaName", GetVariableText("工程地点"));
                AddTextElement(el_ConstructProject, "DesignNo", "");
                // MarkType is written only when a format is set; an unrecognised format writes an
                // empty MarkType rather than none.
                if (!Format.是否为空())
                {
                    if (Format.是否相同(云南_电子标_格式.YndzBSGF20211_Other))
                        AddTextElement(el_ConstructProject, "MarkType", "D");
                    else if (Format.是否相同(云南_电子标_格式.YndzBS_Tender_Other))
                        AddTextElement(el_ConstructProject, "MarkType", "Y");
                    else
                        AddTextElement(el_ConstructProject, "MarkType", "");
                }
                // Maps the export kind to a code from 0 to 3; any other kind writes no BidDocType
                // element at all.
                if (DzLx == FjDzType.招标清单)
                    AddIntElement(el_ConstructProject, "BidDocType", 0);
                else if (DzLx == FjDzType.投标价)
                    AddIntElement(el_ConstructProject, "BidDocType", 1);
                else if (DzLx == FjDzType.招标控制价)
                    AddIntElement(el_ConstructProject, "BidDocType", 2);
                else if (DzLx == FjDzType.竣工结算)
                    AddIntElement(el_ConstructProject, "BidDocType", 3);

                AddTextElement(el_ConstructProject, "CSETName", "小工程");

                // In the 招标 case the number comes from 项目管理[1]; otherwise it comes from the CODE
                // variable, read as empty when that element holds no value.
                string text = IsZb ? 项目管理[1] : 变量信息["CODE"].IsValueTypeElementEmpty() ? "" : ((CustomValueElement)变量信息["CODE"]).Value.ToString();

                // Falls back to the literal label, so ProNo is never written empty.
                if (text.是否为空())
                    text = "项目编码";
                AddTextElement(el_ConstructProject, "ProNo", text);

                AddBoolElement(el_ConstructProject, "IsStdBill", false);
                AddTextElement(el_ConstructProject, "StdEdit", "D");
                // This export adds a second ProNo element, taken from YnDz_工程名称 or, when that is
                // empty, from the #{预算书名称} placeholder resolved against the budget document.
                if (IsExportYnDz)
                {
                    if (CDIData.YnDz_工程名称.不为空())
                        AddTextElement(el_ConstructProject, "ProNo", (string)CDIData.YnDz_工程名称);
                    else
                        AddTextElement(el_ConstructProject, "ProNo", (string)new 变量解析服务().g是否包含变量值替换字符串("#{预算书名称}", CDIData.Get预算书文档()));
                }

                XElement el_BidderProject = AddChildElement(el_ConstructProject, "BidderProject");
                FillBidderProject_云南(el_BidderProject);

                XElement el_AddtionalInfos = AddChildElement(el_ConstructProject, "AddtionalInfos");
                FillAddtionalInfos_云南(el_AddtionalInfos);

                if (IsTenderMode())
                {
                    AddTextElement(el_ConstructProject, "BidFlag", "1");
                    AddTextElement(el_ConstructProject, "AttachmentCount", GetAttachmentCount().ToString());
                }
                #endregion

                #region
                // FeeInfos is written only for the YndzBS_Tender_Other format.
                if (Format.是否相同(云南_电子标_格式.YndzBS_Tender_Other))
                {
                    XElement feeInfoEle = AddChildElement(el_ConstructProject, "FeeInfos");
                    // jIdx numbers the FeeInfo entries in write order; dbfy1 sums the values
                    // returned by CalculateItemFee for the regular items and later feeds the total
                    // entry.
                    int jIdx = 0;
                    int tdsf = 0;
                    int qtfysf = 0;
                    double dbfy1 = 0;
                    foreach (FyItem fyItem in ProjectDoc.Fygc)
                    {
                        jIdx++;
                        tdsf++;
                        XElement feeItemEle = AddChildElement(feeInfoEle, "FeeInfo");
                        dbfy1 += CalculateItemFee(feeItemEle, fyItem, jIdx);
                        // tdsf is checked after the entry is written, so this loop writes the
                        // first two fee items, or fewer if the list is shorter.
                        if (tdsf > 1)
                            break;
                    }

                    // The three special entries follow the first pass, taking indices 3, 4 and 5
                    // when two items were written.
                    jIdx++;
                    XElement ele_9 = AddChildElement(feeInfoEle, "FeeInfo");
                    xFillFeeInfo_sc_9(ele_9, ProjectDoc, jIdx);

                    jIdx++;
                    XElement ele_7 = AddChildElement(feeInfoEle, "FeeInfo");
                    xFillFeeInfo_sc_7(ele_7, ProjectDoc, jIdx);

                    jIdx++;
                    XElement ele_5 = AddChildElement(feeInfoEle, "FeeInfo");
                    xFillFeeInfo_sc_5(ele_5, ProjectDoc, jIdx);

                    // The second pass skips the two items already written. For example, with eight
                    // items in tender mode and no other-fee info, items 3 to 6 get indices 6 to 9
                    // and the loop breaks after item 6. With other-fee info it stops after item 5.
                    // Outside tender mode and without other-fee info, every remaining item is
                    // written.
                    foreach (FyItem fyItem in ProjectDoc.Fygc)
                    {
                        qtfysf++;
                        if (qtfysf <= 2)
                            continue;
                        jIdx++;
                        XElement feeItemEle = AddChildElement(feeInfoEle, "FeeInfo");
                        dbfy1 += CalculateItemFee(feeItemEle, fyItem, jIdx);
                        if (HasOtherFeeInfo() && qtfysf > 4)
                            break;
                        if (!IsTenderMode())
                            continue;
                        if (qtfysf > 5)
                            break;
                    }
                    // The total entry receives dbfy1, the sum over the items written in both
                    // passes.
                    if (HasOtherFeeInfo())
                    {
                        jIdx++;
                        xFillFeeInfo_sc_total(AddChildElement(feeInfoEle, "FeeInfo"), ProjectDoc, jIdx, dbfy1);
                    }

                    jIdx++;
                    // The last fee item is written again as the closing entry, even when the
                    // second pass already included it.
                    CalculateItemFee(AddChildElement(feeInfoEle, "FeeInfo"), System.Linq.Enumerable.LastOrDefault(ProjectDoc.Fygc), jIdx);
                }

                var Catalogs = ProjectDoc.Catalogs;
                // With no catalogs, one default Unit is written so the project still contains a
                // unit.
                if (Catalogs.Count == 0)
                {
                    XElement el_Unit = AddChildElement(el_ConstructProject, "Unit");
                    AddDefBillUnit(el_Unit, null, 0);
                }
                else
                {
                    // j is passed through the recursive walk: each AddUnit_云南 call takes the
                    // current index and returns the next one. This numbers units in walk order
                    // across all top-level catalogs.
                    int j = 1;//单位工程索引
                    foreach (Dxgc dxgc in Catalogs)
                    {
                        dxgc.ForEachCatalogs<Dxgc>(dxgc1 => j = AddUnit_云南(el_ConstructProject, dxgc1, j), true, true);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The new exception carries the original message text after the method-name
                // prefix.
                throw new Exception("FillProjectInfo_云南时发生异常:" + ex.Message);
            }
        }

        private void FillBidderProject_云南(XElement element)
        {
            if (element == null)
                return;
            try
            {
                string bidderName = GetVariableText("投标人");
                // For 招标 exports the bidder name is blanked, and the project manager is blanked
                // the same way below.
                if (IsZbType())
                    bidderName = "";
                AddTextElement(element, "BidderName", bidderName);

                AddDoubleElement(element, "BidTotal", IsZb ? 0d : GetCalcedValue(((CustomValueElement)变量信息["CODE"]).CalcedInfo, "投标总价"));

                // A project number exactly equal to "无" becomes empty.
                string bidderNo = IsZb ? "项目编码" : Convert.ToString(GetVariableText("项目编号"));
                if (bidderNo.是否相同("无"))
                    bidderNo = bidderNo.Replace("无", "");
                AddTextElement(element, "BidderNo", bidderNo);

                // The bond text is scaled by 10000; for example, "1.5" gives 15000.
                AddDoubleElement(element, "BidBond", IsZb ? 0d : GetVariableText("投标保证金").ConvertToDouble0() * 10000d);

                string manager = GetVariableText("项目经理");
                if (IsZbType())
                    manager = "";
                AddTextElement(element, "ProjectManager", manager);

                AddIntElement(element, "ScaleLevel", GetScaleLevel(GetVariableText("工程类别")));

                // FeeTotal is 安全文明施工费 plus 规费, both read from the calculated values of the CODE
                // variable.
                double safeFee = GetCalcedValue(((CustomValueElement)变量信息["CODE"]).CalcedInfo, "安全文明施工费");
                double regulationFee = GetCalcedValue(((CustomValueElement)变量信息["CODE"]).CalcedInfo, "规费");
                AddDoubleElement(element, "FeeTotal", safeFee + regulationFee);
            }
            catch (Exception ex)
            {
                throw new Exception("FillBidderProject_云南时发生异常:" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the level of the first marker found in the category text, so check order
        /// matters. A category containing both the 二类 and 单层 markers returns 1. Text matching no
        /// marker returns 0, the same value as a 单层 match.
        /// </summary>
        private int GetScaleLevel(string category)
        {
            if (category.Contains(云南工程规模类别标识.河北工程二类))
                return 1;
            if (category.Contains(云南工程规模类别标识.河北单层工程))
                return 0;
            if (category.Contains(云南工程规模类别标识.河北工程三类))
                return 2;
            if (category.Contains(云南工程规模类别标识.附属工程类专业))
                return 3;

            return 0;
        }

        private void FillAddtionalInfos_云南(XElement element)
        {
            if (element == null)
                return;
            try
            {
                // Concatenating with an empty string turns each value into text, and a null
                // reference into an empty string.
                AddExtraInfo(element, "GFSLJSGZQXNY", (JjGfDate +"" )); //计价规范
                AddExtraInfo(element, "SHENPILX", (CurrentProject.Type()+ ""));//审批类型
                AddExtraInfo(element, "BIDTYPECODE", (CurrentProject.GetDzbType()+""));//工程类型
                AddExtraInfo(element, "SHENPI", (CurrentProject.ReportValue()+ ""));//送审类型
                AddExtraInfo(element, "PROTYPECODE", (CurrentProject.Category()+""));//这个是pro_type

                // After the five fixed entries, each item of Gcms.Gcgk adds one more entry from
                // its Code and Value.
                var k = ProjectDoc.Gcms.Gcgk;
                foreach (var item in k)
                {
                    AddExtraInfo(element, (string)item.Code, (string)item.Value);
                }
            }
            catch (System.Exception e)
            {
                throw new System.Exception("FillAddtionalInfos_云南时发生异常:" + e.Message);
            }

        }

        /// <summary>
        /// Appends one XMTZQT child holding a KeyName/KeyValue pair; repeated keys produce repeated
        /// entries.
        /// </summary>
        private void AddExtraInfo(XElement element, string keyName, string keyValue)
        {
            XElement el_et;
            el_et = AddChildElement(element, "XMTZQT");
            AddTextElement(el_et, "KeyName", keyName);
            AddTextElement(el_et, "KeyValue", keyValue);
        }
    }
}
