/*
 * Imports material price rows from an Excel sheet into the active project's main-material table or
 * its provisional-price table, chosen by the view's title. The mode decides which import config
 * file is loaded into the dialog's scheme list. After the user confirms, the rows are converted
 * through ZyClPriceHelper and appended to the matching table, and the tree list is rebuilt with
 * renumbered rows. The action returns null rather than a history memento.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Excel;
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.UIBase;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions.Derived_Actions
{
    [Cmd("主要材料表.从Excel文件导入")]
    public class 从Excel文件导入 : ZyclPriceViewAction
    {
        #region 构造
        public 从Excel文件导入(BaseClExpansionForm form)
            : base(form)
        {
        }

        #endregion

        #region 事件处理方法
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var helper = new ZyClPriceHelper(workspace, View);
            using (var form = new ImportZyclExcelForm())
            {
                string importConfigFile;
                // Only this exact view title selects the provisional-price mode; any other title
                // falls to the contractor main-material mode.
                if (View.Text == "承包人供应主要材料表（精简版）")
                {
                    form.ZyclMode = ZyclMode.暂估价主要材料表;
                    importConfigFile = QdPath.GetZgclExcelImportConfigFile();
                }
                else
                {
                    form.ZyclMode = ZyclMode.承包人主要材料表;
                    importConfigFile = QdPath.GetZyclExcelImportConfigFile();
                }
                // The config file picked above supplies the import schemes the dialog offers.
                var helper1 = new ExcelFaConfigHelper(importConfigFile);
                form.InitFas(helper1);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    using (var waitDialog = new WaitDialogChanger("从Excel导入", "正在从Excel文件中导入数据，请稍等......", null))
                    {
                        // The rows are read into a list once, and converted once below.
                        var dataRows = form.GetDataRows().ToList();
                        List<ZYCL> zycls = new List<ZYCL>();
                        List<ZGCL> zgcls = new List<ZGCL>();

                        // If the sheet yields no rows, both lists stay empty, so neither the
                        // project tables nor the tree change.
                        if (dataRows != null && dataRows.Any())
                        {
                            //转换数据为主要材料对象
                            if (form.ZyclMode == ZyclMode.暂估价主要材料表)
                            {
                                // In this mode only zgcls gets filled, so only the
                                // provisional-price block below runs.
                                zgcls = helper.ConvertExcelToZgcl(dataRows);
                            }
                            else
                                zycls = helper.ConvetExcelToZycl(dataRows);

                            //将主要材料对象加入工程
                            if (zycls.Any())
                            {
                                // Existing rows come first, so imported rows are numbered after
                                // them; for example, 3 existing rows plus 2 imported rows gives
                                // JFCLH "1" through "5".
                                var zyclList = (workspace.ActiveCatalog as Dwgc).ZyclPriceTable.ToList();
                                zyclList.AddRange(zycls.ToList());
                                // The tree is cleared and refilled from the combined list so its
                                // order matches the new numbering, which also renumbers existing
                                // rows in place.
                                View.OperatingTreeList.Nodes.Clear();
                                int count = 0;
                                zyclList.ForEach(i =>
                                {
                                    count++;
                                    i.JFCLH = count.ToString();
                                    View.OperatingTreeList.AppendObject(null, i);
                                });
                                // Only the imported items are added to the project table, since
                                // the existing ones are already in it.
                                zycls.ForEach(i => (workspace.ActiveCatalog as Dwgc).ZyclPriceTable.Add(i));
                            }

                            //将暂估价对象加入工程
                            if (zgcls.Any())
                            {
                                var zgclList = ((workspace.ActiveCatalog as Dwgc).ZgclTable).ToList();
                                zgclList.AddRange(zgcls.ToList());
                                View.OperatingTreeList.Nodes.Clear();
                                int count = 0;
                                zgclList.ForEach(i =>
                                {
                                    count++;
                                    // Same renumbering as above, but written to XH for
                                    // provisional-price items.
                                    i.XH = count.ToString();
                                    View.OperatingTreeList.AppendObject(null, i);
                                });
                                zgcls.ForEach(i => (workspace.ActiveCatalog as Dwgc).ZgclTable.Add(i));
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
