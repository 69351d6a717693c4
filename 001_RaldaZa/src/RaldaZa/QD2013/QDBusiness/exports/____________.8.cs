/*
 * Builds the XML sections of a cost-review submission export. Create_CSSS_1 fills the project
 * header with names, a rate, a unit-cost row and one unit row per child catalog.
 * Create_CSSS_1_item writes one catalog's coded cost indicators and its four cost totals onto a
 * row. Create_CSSS_2 writes the cover's per-profession summary, taking each value from the catalog
 * first and then from the project document. ResetState restarts the serial and page counters and
 * the fee map that the generation methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Utility;
using RaldaZa.QD2013.Model.Enums;
using ExportCommon;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        #region 送审表生成

        private void Create_CSSS_1(XElement dataroot, string xmmc, Dxgc obj = null)
        {
            SetValue(dataroot, GETDATA.KEYS.Key_工程名称, xmmc, 255);
            SetValue(dataroot, GETDATA.KEYS.Key_项目名称, obj == null ? "" : obj.Mc, 255);
            // Road projects of kind "市政道路" get no regular-activity rate; every other kind gets it,
            // with 0 when no object is given.
            if (Kind != "市政道路")
            {
                SetNumber(dataroot, GETDATA.KEYS.Key_常规活动费率, obj == null ? 0d : ToDouble(obj.Cghdfl), 2);
            }
            XElement row_jzdf = AddElement(dataroot, GETDATA.KEYS.Key_建筑单方工程费_5_2_1_建筑单方工程费);
            Create_CSSS_1_jzdf(row_jzdf, obj);
            if (obj != null)
            {
                foreach (Dwgc item in obj.Catalogs)
                {
                    XElement row_dt = AddElement(dataroot, GETDATA.KEYS.Key_单体);
                    Create_CSSS_1_dt(row_dt, item);
                }
            }
            // Guarantees at least one unit row, built from null, when obj is null or has no
            // catalogs. The check sees any existing unit child of dataroot, not just those added
            // here.
            if (dataroot.Element(GETDATA.KEYS.Key_单体) == null)
            {
                XElement row_dt = AddElement(dataroot, GETDATA.KEYS.Key_单体);
                Create_CSSS_1_dt(row_dt, null);
            }
        }

        /// <summary>
        /// 送审表组成内容
        /// </summary>
        /// <param name="row_jzdf"></param>
        /// <param name="obj"></param>
        private void Create_CSSS_1_item(XElement row_jzdf, GcCatalog obj)
        {
            // The four total keys are written empty before the lookups, so they exist as blanks
            // before any value is filled in.
            SetValue(row_jzdf, GETDATA.KEYS.Key_室外工程环境分摊建筑工程费, "");
            SetValue(row_jzdf, GETDATA.KEYS.Key_单独工程费, "");
            SetValue(row_jzdf, GETDATA.KEYS.Key_安装工程费, "");
            SetValue(row_jzdf, GETDATA.KEYS.Key_建筑工程费, "");
            try
            {
                #region 处理名称编码及金额
                foreach (ExportItem item in ExportHelper.GetItems(obj, "建筑工程费", true, true))
                {
                    string code = GetIndexCode(item.Name);
                    string value = item.Value ?? "";
                    // Items whose name has no index code are skipped and produce no sub-row.
                    if (string.IsNullOrEmpty(code))
                        continue;
                    XElement row_sub = AddElement(row_jzdf, GETDATA.KEYS.Key_建筑单方工程费);
                    SetValue(row_sub, GETDATA.KEYS.Key_指标代码, code);
                    SetValue(row_sub, GETDATA.KEYS.Key_项目名称, item.Name);
                    SetValue(row_sub, GETDATA.KEYS.Key_指标值, value);
                    SetValue(row_sub, GETDATA.KEYS.Key_项目编码, "");
                }
                #endregion
                #region 填写金额
                // The building cost falls back to a second match rule when the first finds
                // nothing. The other three totals have no fallback and stay empty when unmatched.
                GcgkItem di_jzgcf = Enumerable.FirstOrDefault<GcgkItem>(((Gcms)obj.Data).Gcgk, Is建筑工程费);
                if (di_jzgcf == null)
                    di_jzgcf = Enumerable.FirstOrDefault<GcgkItem>(((Gcms)obj.Data).Gcgk, Is建筑工程费_备选);
                GcgkItem di_azgcf = Enumerable.FirstOrDefault<GcgkItem>(((Gcms)obj.Data).Gcgk, Is安装工程费);
                GcgkItem di_ddgcf = Enumerable.FirstOrDefault<GcgkItem>(((Gcms)obj.Data).Gcgk, Is单独工程费);
                GcgkItem di_sggcjzgcf = Enumerable.FirstOrDefault<GcgkItem>(((Gcms)obj.Data).Gcgk, Is室外工程费);
                row_jzdf.SetAttributeValue(GETDATA.KEYS.Key_建筑工程费, di_jzgcf == null ? "" : (di_jzgcf.Value ?? ""));
                row_jzdf.SetAttributeValue(GETDATA.KEYS.Key_安装工程费, di_azgcf == null ? "" : (di_azgcf.Value ?? ""));
                row_jzdf.SetAttributeValue(GETDATA.KEYS.Key_单独工程费, di_ddgcf == null ? "" : (di_ddgcf.Value ?? ""));
                row_jzdf.SetAttributeValue(GETDATA.KEYS.Key_室外工程环境分摊建筑工程费, di_sggcjzgcf == null ? "" : (di_sggcjzgcf.Value ?? ""));
                #endregion
            }
            catch (Exception ex)
            {
                // The error is rethrown with a prefix naming this section, so the caller's message
                // shows where the export failed.
                throw new Exception("重庆导则导出_建筑单方工程费：" + ex.Message);
            }
        }

        private void Create_CSSS_2(XElement dataroot, GcCatalog obj)
        {
            try
            {
                List<ExportItem> items = ExportHelper.GetItems(obj, "送审封面上的专业", true, true);
                foreach (KeyValuePair<string, string> zy in ExportHelper.GetProfessions())
                {
                    string mc = zy.Value;
                    // The catalog's own export item wins. Its code is the profession's key, and
                    // the project-level overview is consulted only when no item of that name
                    // exists.
                    ExportItem found = items.FirstOrDefault(x => x.Name == mc);
                    if (found != null)
                    {
                        XElement row = AddElement(dataroot, GETDATA.KEYS.Key_送审封面_诸专业汇总表);
                        SetValue(row, GETDATA.KEYS.Key_指标代码, zy.Key);
                        SetValue(row, GETDATA.KEYS.Key_指标值, found.Value);
                        continue;
                    }
                    GcKeyValueList<GcgkItem> gc = ((Gcms)ProjectDoc.Data).Gcgk;
                    if (gc == null)
                        continue;
                    GcgkItem gcitem = Enumerable.FirstOrDefault<GcgkItem>(gc, x => x.Name == mc);
                    if (gcitem != null)
                    {
                        XElement row = AddElement(dataroot, GETDATA.KEYS.Key_送审封面_诸专业汇总表);
                        // In the fallback path the code comes from GetProfessionCode on the item
                        // name, not from the profession key used above.
                        SetValue(row, GETDATA.KEYS.Key_指标代码, GetProfessionCode(gcitem.Name));
                        SetValue(row, GETDATA.KEYS.Key_指标值, gcitem.Value);
                    }
                }

                // When no profession matched, one row with empty code and value is added so the
                // table is never empty. This counts any child of dataroot, including ones added
                // before this call.
                if (!dataroot.HasElements)
                {
                    XElement row = AddElement(dataroot, GETDATA.KEYS.Key_送审封面_诸专业汇总表);
                    SetValue(row, GETDATA.KEYS.Key_指标代码, "");
                    SetValue(row, GETDATA.KEYS.Key_指标值, "");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("送审封面：诸专业汇总表生成出现错误。 " + ex.Message);
            }
        }

        private void ResetState()
        {
            // Serial and page numbering restart at 1 and the fee map is replaced with an empty
            // one, so nothing recorded before carries into the output that follows.
            InitSerial(1);
            InitPage(1);
            SetFyDic(new Dictionary<int, Dictionary<FyTable, string>>());
        }

        #endregion
    }
}
