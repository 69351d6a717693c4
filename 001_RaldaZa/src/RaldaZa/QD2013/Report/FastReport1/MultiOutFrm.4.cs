/*
 * Fills tlMain with a report tree: a root node titled by the form text holds the unfiltered
 * document-level items of Reports[0], and each project catalog is appended beneath it recursively,
 * each catalog node getting the same shared report items.
 */
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class MultiOutFrm : Form
    {
        private void LoadReportsTl()
        {
            // Filters that name a whole group (GroupName equal to Name) for this form's group;
            // these hide matching document-level items.
            List<Report> documentReportFilters = ReportFilters.FindAll(x => x.GroupName == x.Name && this.Text == x.GroupName);
            List<Report> dxgcReportFilters = ReportFilters.FindAll(x => x.GroupName.EndsWith("单项工程") && this.Text == x.GroupName);
            List<Report> dwgcReportFilters = ReportFilters.FindAll(x => x.GroupName.EndsWith("单位工程") && this.Text == x.GroupName);

            TreeListNode documentNode = tlMain.AppendObject(null, this.Text);
            // 工程文件级
            foreach (ReportItem p in Reports[0].Items)
            {
                // An item is hidden only when a matching filter exists and the combo box text also
                // equals that filter's group, which here is the form text.
                if (!documentReportFilters.Exists(x => x.Name == p.Name && cmbReportGroup.Text == x.GroupName))
                {
                    tlMain.AppendObject(documentNode, p);
                }
            }

            // Null when _otherParameters is not a List<ReportItem>; catalog nodes then get no
            // report children.
            var items = this._otherParameters as List<ReportItem>;
            // 单项工程级别调用的报表
            if (this.Project != null)
            {
                foreach (Model.Dxgc gc in this.Project.GetGcs())
                {
                    if (gc != null)
                        ImportGcFrm_OutGc_DxGc(documentNode, gc);
                }
            }

            void ImportGcFrm_OutGc_DxGc(TreeListNode parentCatalog, Model.GcCatalog gcCatalog)
            {
                //“单项工程表”
                TreeListNode dxgcNode = tlMain.AppendObject(parentCatalog, gcCatalog);
                if (items != null)
                {
                    items.ForEach(x => tlMain.AppendObject(dxgcNode, x));
                }

                // Only the first child is tested: if it is an Fxgc, none of the children are
                // added.
                if (gcCatalog.GetCatalogs().Count <= 0 || gcCatalog.GetCatalogs()[0] is Model.Fxgc)
                    return;

                foreach (Model.GcCatalog gc in gcCatalog.GetCatalogs())
                {
                    ImportGcFrm_OutGc_DxGc(dxgcNode, gc);
                }
            }
        }
    }
}
