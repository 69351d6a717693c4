/*
 * Builds a new project Document from the guide form's current selections. It reads the controls
 * into a parameter dictionary, initialises the document, makes sure an engineering-overview entry
 * matches the chosen calc mode, and saves the file compressed under StoredPath. It then sets the
 * password and goes through each Dwgc catalog, copying file properties onto it and recomputing its
 * fees. The summary mode is written to the shared AppSetting.CurCalcHzFs before initialisation,
 * and that value later decides which fee path each catalog takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Forms;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ProjectManager.Help;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.QDCommon;
using System.IO;
using RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectGuideFrm : Form
    {
        /// <summary>
        /// 生成新文档
        /// </summary>
        /// <returns></returns>
        public Document InternalGenerateNewDocument ()
        {
            // The wait dialog stays up for the whole build and is disposed when the using block
            // exits, whether by return or by exception.
            using (new WaitDialogChanger("正在创建工程文档", "正在自动创建工程模板...", null))
            {
                var projName = txtProjectName.Text.Trim();
                string type = "";
                // An empty ration selection falls back to "单位工程". For example, project name "A"
                // with no selection gives the file "A单位工程" under StoredPath.
                type = cmbRation.Text == "" ? "单位工程" : cmbRation.Text;
                string path = Path.Combine(StoredPath, projName + type);
                Document doc = new Document();
                //模板文件名
                var pzTemp = cboTemplate.SelectedItem as TemplateInfoItem;
                // With no template selected, the template id is the empty string, and that value
                // goes into both projectFileName and doc.Pzwj.
                string pzName = (pzTemp == null ? "" : pzTemp.ID);

                doc.UndoManager.Enabled = true;
                doc.Factor = StringHelper.ToDecimal(cmbJsfs.Text);
                // "projectAuditer" carries the cmbCalcMode text, and it is read back through
                // GetValue to find the matching Gcgk entry below.
                Dictionary<string, string> par = new Dictionary<string, string>
                {
                    {"projectName", txtProjectName.Text.Trim()},
                    {"projectID", AppSetting.CurProvince},
                    {"projectLocation", txtProjectLocation.Text.Trim()},
                    {"projectPCType", rFWZ1V35LH2.Text},
                    {"projectMonth", cmbJjlx.Text},
                    {"projState", cmbRation.Text},
                    {"projectAuditer", cmbCalcMode.Text},
                    {"jtdj", outlookBarCtrl1.SelectedButton.Caption + "专业"},
                    {"projType", cboTemplate.Text},
                    {"projectFinisher", cmbCountyInfoPrice.Text},
                    {"projectFileName", pzName},
                    {"projectDate", string.Format("{0}年{1}月{2}日", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)},
                    {"projectEditor", cmbExtraOption.Text},
                    {"projectCostConsultant", cmbProvince.Text},
                    {"factor", cmbJsfs.Text}
                };

                //设置工程汇总方式
                AppSetting.CurCalcHzFs = rFWZ1V35LH2.Text == "单项工程" ? QDCommon.枚举.工程汇总方式.单位工程 : QDCommon.枚举.工程汇总方式.分项工程;

                // The parameters are handed over here, so the later GetValue calls return these
                // values.
                doc.Initialise(par);

                //设置默认文件为工程板块
                doc.Pzwj = pzName;
                //加载标准换算和费率换算
                var gcgk = doc.Gcms.Gcgk.FirstOrDefault(s => s.Value == doc.GetValue("projectAuditer"));
                // A match is an entry whose Value equals the calc-mode text, and its project types
                // are saved into BillCalcExt.ProjTypes. Otherwise a new "标准工程" entry with that
                // value is saved the same way and appended, so the list then holds a match for
                // UpdateProjectTypes.
                if (gcgk != null)
                {
                    gcgk.SaveProject(doc.BillCalcExt.ProjTypes);
                }
                else
                {
                    var gcgkList = doc.Gcms.Gcgk;
                    GcgkItem newItem = new GcgkItem();
                    newItem.Name = "标准工程";
                    newItem.Value = doc.GetValue("projectAuditer");
                    newItem.SaveProject(doc.BillCalcExt.ProjTypes);
                    gcgkList.Add(newItem);
                }
                // The fresh GUID cache file names given to both user summaries keep this new
                // document's cached files apart from other documents'.
                ResetProviders(doc);
                ((JgSyBaseItem)doc.UserSummary).CacheFile = Guid.NewGuid().ToString();
                ((JgSyBaseItem)doc.UserSummaryBudget).CacheFile = Guid.NewGuid().ToString();
                doc.MapTaxTableFromProject();
                AppSetting.SaveSetting();
                QDMdiParent.Request_RefreshFileList();
                //文件列表-新建
                WjtzHelper.PerformRecentWjtz(true);
                // FileName is set before the save so the document carries the path it is written
                // to.
                doc.FileName = path;
                //保存文件
                doc.SaveToFile(path, new QObjSaveOption() { Compress = true,HeadInfo=true});
                DefaultUserConfigUtils.LastSelectGcFile = path;
                doc.RcCryptInfo.SetPwd(projectPassword, 1);
                doc.OnAfterNewDocument();
                PublicFun.UpdateProjectTypes(doc.Gcms.Gcgk);
                doc.InitialDocExtProps();
                // The is-check skips any yielded catalog that is not a Dwgc.
                foreach (GcCatalog catalog in doc.OfClass<Dwgc>(false))
                {
                    if (!(catalog is Dwgc))
                    {
                        continue;
                    }
                    // Each unit project takes the document-level file properties, and its Gclb is
                    // set from the ration selection.
                    catalog.FilePropItem.Gclb = cmbRation.Text;
                    catalog.FilePropItem.Bzdw = doc.FilePropItem.Bzdw;
                    catalog.FilePropItem.Pzwj = doc.FilePropItem.Pzwj;
                    catalog.FilePropItem.Jsdw = doc.FilePropItem.Jsdw;
                    catalog.FilePropItem.Bzr = doc.FilePropItem.Bzr;
                    catalog.FilePropItem.Area = AppSetting.CurProvince;
                    // The fee reset uses the Pzwj value just copied from the document, together
                    // with the catalog's own Gcbm.
                    DocTempleteHelper.ResetFyDe(doc, catalog.FilePropItem.Pzwj, catalog.FilePropItem.Gcbm, false, false);
                    (catalog as Dwgc).SetModified(false);
                    catalog.SetLocked(false);

                    // In the default province, 分项工程 mode recomputes each Fxgc child, and 单位工程 mode
                    // runs file adjustment on the measures and combined unit-price fee tables.
                    // Other provinces only reset the fee tables and then recompute each Fxgc.
                    if (AppSetting.CurProvince == AppSetting.DefaultProvince)
                    {
                        if (AppSetting.CurCalcHzFs == QDCommon.枚举.工程汇总方式.分项工程)
                        {
                            catalog.ForEachCatalogs<Fxgc>(s => s.Qf(false), true, true);
                        }
                        else if (AppSetting.CurCalcHzFs == QDCommon.枚举.工程汇总方式.单位工程)
                        {
                            ZhWjTzDxSet zh = new ZhWjTzDxSet();
                            zh.FyTable = catalog.FyTables.FyCs();
                            zh.ZhdjFyTable = catalog.FyTables.Zhdj();
                            zh.GcMl = catalog;
                            WjtzHelper.PerformWjtzForCsFy(zh);
                            // The refresh only runs when the document already holds
                            // file-adjustment data.
                            if (doc.HasWjtz)
                            {
                                WjtzHelper.RefreshWjtz(catalog);
                            }
                        }
                    }
                    else
                    {
                        DocTempleteHelper.ResetDwgcFyTablesOnly((Dwgc)catalog, false);
                        catalog.ForEachCatalogs<Fxgc>(s => s.Qf(false), true, true);
                    }
                    // The unit project itself is recomputed last, after its children and fee
                    // tables are updated.
                    catalog.Qf(true);
                }
                return doc;
            }
        }
    }
}
