/*
 * Applies an edited cell of the batch fee-configuration tree to every Dwgc project under that
 * row's GcCatalog, and reports whether anything actually changed. OnSetNodeValue maps the edited
 * column's FieldName to a Set method; most of them forward to TiaojianHuidiao, which writes the
 * string value by reflection to the Dwgc property named by bl. Each helper raises a shared ref
 * flag only when at least one project's value differed, and only then does the handler set the
 * form's Modified and refresh tlBatchConfigs. SetGcqfsz instead assigns a Gcqfsz object taken from
 * the tag of a matching cxTree1 node. The form's Shown handler fills the tree inside
 * BeginUpdate/EndUpdate, and Closed clears it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using rRichTextBox;
using RaldaZa.UIControl;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : Form
    {
        public void OnSetNodeValue(object sender, RaldaZa.UIControl.SetNodeValueEventArgs e)
        {
            string area;
            GcCatalog gang;

            // Any missing piece (node, column, catalog tag or field name) ends the edit silently,
            // so nothing is written and Modified is left unchanged.
            if (e.Node == null)
                return;
            if (e.Column == null)
                return;
            // area is only null-checked further down and does not limit which projects are
            // visited.
            area = e.Node.GetValue("colArea").ToString();
            gang = e.NodeTagAs<GcCatalog>();
            if (gang == null)
                return;
            string txt = e.Column.FieldName;
            if (string.IsNullOrEmpty(txt))
                return;

            bool isModified = false;
            // A FieldName not listed below matches no case, so isModified stays false and the
            // method returns at the check after the switch.
            switch (txt)
            {
                case "tbZLZL":
                    // The bool argument becomes the value written to Modified on each changed
                    // project.
                    SetZLZL(gang, "ZLZL", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbGS":
                    SetGS(gang, "GS", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbGBJB":
                    SetGBJB(gang, "GBJB", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbSJSM":
                    SetSJSM(gang, "SJSM", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbJBSJ":
                    SetJBSJ(gang, "JBSJ", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbGS1":
                    SetGS1(gang, "GS1", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbZLGS":
                    SetZLGS(gang, "ZLGS", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbGBJBGS":
                    SetGBJBGS(gang, "GBJBGS", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbSJSMGS":
                    SetSJSMGS(gang, "SJSMGS", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbJBSJGS":
                    SetJBSJGS(gang, "JBSJGS", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbGS2":
                    SetGS2(gang, "GS2", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbCGFY":
                    SetCGFY(gang, "CGFY", (string)e.Value, area, true, ref isModified);
                    break;
                case "tbGcqfsz":
                    // The edited value is passed as the colName argument and is matched against
                    // the "colName" column of cxTree1; area fills the newVal slot.
                    SetGcqfsz(gang, (string)e.Value, area, ref isModified);
                    break;
            }

            // If every project already held the new value, no helper raises the flag, so an edit
            // that repeats the current value neither sets Modified nor refreshes the tree.
            if (!isModified)
                return;
            Modified = isModified;
            tlBatchConfigs.Refresh();
        }

        /// <summary>
        /// Sets the same Gcqfsz on every Dwgc under catalog and marks only the projects whose
        /// reference actually changed.
        /// </summary>
        private void SetGcqfsz(GcCatalog catalog, string colName, string newVal, ref bool isModified)
        {
            bool changed = false;
            void act(Dwgc dwgc)
            {
                // The lookup repeats for each project and takes the tag of the first cxTree1 node
                // whose colName text equals colName; if no node matches, gcqfsz is null and
                // projects that currently hold a Gcqfsz are set to null.
                Gcqfsz gcqfsz = (from t in cxTree1.Nodes
                                 where t.GetValue("colName")?.ToString() == colName
                                 select t.Tag).FirstOrDefault() as Gcqfsz;
                if (dwgc.Gcqfsz == gcqfsz)
                    return;
                dwgc.Gcqfsz = gcqfsz;
                dwgc.IsModified = true;
                changed = true;
            }
            // Runs act on the Dwgc items that WidthTraversal visits under catalog; changed is
            // captured by the local function, so it records whether any visit wrote a value.
            catalog.WidthTraversal<Dwgc>(act, true, true);
            if (changed)
                isModified = true;
        }

        private void SetJBSJ(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetCGFY(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetZLZL(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetGS(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetZLGS(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetGBJBGS(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetSJSMGS(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetGBJB(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetJBSJGS(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetGS2(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetGS1(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        private void SetSJSM(GcCatalog gang, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            TiaojianHuidiao(gang, bl, newVal, area, ismodified, ref isModified);
        }

        /// <summary>
        /// Shared worker for every per-column Set wrapper: bl names a string property on Dwgc that
        /// each visited project gets set to newVal.
        /// </summary>
        private void TiaojianHuidiao(GcCatalog catalog, string bl, string newVal, string area, bool ismodified, ref bool isModified)
        {
            if (catalog is null)
                return;
            if (string.IsNullOrEmpty(bl))
                return;
            if (area == null)
                return;
            bool changed = false;
            void act(Dwgc dwgc)
            {
                // GetProperty(bl) must find a public property with this exact name. Equals
                // compares by value, so a stored "3" against newVal "3" counts as equal and
                // nothing is written; two nulls also compare equal.
                if (!Equals(dwgc.GetType().GetProperty(bl).GetValue(dwgc), newVal))//看是否相等
                {
                    dwgc.GetType().GetProperty(bl).SetValue(dwgc, newVal);//设置值
                    // Every caller in this class passes true here.
                    dwgc.IsModified = ismodified;//设置修改信息
                    changed = true;
                }
            }
            catalog.WidthTraversal<Dwgc>(act, true, true);//遍历所有的工程，选择所有的单位工程
            if (changed)
                isModified = true;//设置isModified标记
        }

        private void BatchSetFee_YN_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-links each Dwgc under the focused catalog to the cxTree1 node whose cxBTJ2 column
        /// reads cxBTJ11.FieldName + "-" + the project's ZLZL; for example, a ZLZL of "A" is looked
        /// up as that FieldName followed by "-A".
        /// </summary>
        private void UpdateFocusedCatalog()
        {
            if (tlBatchConfigs.FocusedNode == null)
                return;
            GcCatalog catalog = tlBatchConfigs.FocusedNode.Tag as GcCatalog;
            if (catalog == null)
                return;
            bool bModified = false;
            void act(GcCatalog item)
            {
                foreach (Dwgc dwgc in item.GetCatalogs().OfType<Dwgc>())
                {
                    // SingleOrDefault yields null when no node matches and throws when two nodes
                    // share the same key.
                    dwgc.Gcqfsz = (from t in cxTree1.Nodes
                               where t.GetValue(cxBTJ2.FieldName)?.ToString()
                               == cxBTJ11.FieldName + "-" + dwgc.ZLZL
                               select t.Tag).SingleOrDefault() as Gcqfsz;
                    // Set for every Dwgc visited, even when the assigned Gcqfsz is unchanged, so
                    // any catalog with at least one project triggers the refresh.
                    bModified = true;
                }

            }

            catalog.ForEachCatalogs<GcCatalog>(act, true, true);
            // The focused catalog's flag is cleared before the refresh, whether or not any project
            // was re-linked.
            catalog.IsModified = false;
            if (!bModified)
                return;
            tlBatchConfigs.Refresh();
        }

        private void BatchSetFee_Closed(object sender, ClosedEventArgs e)
        {
            this.tlBatchConfigs.ClearNodes();
        }

        private void BatchSetFee_Shown(object sender, EventArgs e)
        {
            // LoadTreeData runs between BeginUpdate and EndUpdate, and the finally block ends the
            // update even if loading throws.
            tlBatchConfigs.BeginUpdate();
            try
            {
                LoadTreeData();
            }
            finally
            {
                tlBatchConfigs.EndUpdate();
            }
            // The caption is replaced only when the owning form's Text is exactly this string;
            // with no owner, the ?. yields null and Text stays as it is.
            if (base.Owner?.Text == "工程取费设置")
                Text = GetCaption();
        }

       
    }
}
