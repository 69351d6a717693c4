/*
 * Sets which bands of this tree list are visible and selects nodes together with all their
 * descendants. Each visibility method walks the band tree with a delegate that calls itself on
 * each band's child bands. It matches a band case-insensitively, either by its
 * CustomizationCaption or by the FieldName of the band's first column, and then sets the band's
 * Visible property. showBuiltInColumn only checks the top-level bands after the first one.
 * Setselection walks the node tree level by level and refreshes the data source once at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;


using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Collections;
using DevExpress.XtraTreeList.Nodes;



namespace RaldaZa.UIControl
{
    /// <summary>
    /// 树表控件
    /// </summary>
    [Designer(typeof(cxTreeListDesigner), typeof(IDesigner))]
    [ToolboxItem(true)]//可视化控件        
    [ToolboxTabName("星河控件")]
    [Docking(DockingBehavior.Ask)]
    [Description("星河树表控件.")]
    public partial class cxTreeList : TreeList
    {
        /// <summary>
        /// 显示系统内置列(与首行相同的列）
        /// </summary>
        public void showBuiltInColumn()
        {
            // With no bands, or no columns in band 0, there is no reference column to compare against.
            if (this.Bands.Count == 0 || this.Bands[0].Columns.Count == 0) return;
            if (this.Bands.Count > 1)
            {
                // Starts at index 1 because band 0 is the reference band, and only top-level bands
                // are checked, not nested ones.
                for (int i = 1; i < this.Bands.Count; i++)
                {
                    TreeListBand band = this.Bands[i];
                    if (band.Columns.Count <= 0) { continue; }
                    if (string.IsNullOrEmpty(band.Columns[0].FieldName)) { continue; }
                    // Only the first column of each band is compared. A match can only make a band
                    // visible, and bands that don't match keep their current state.
                    if (band.Columns[0].FieldName.ToUpper() == this.Bands[0].Columns[0].FieldName.ToUpper())
                    {
                        band.Visible = true;
                    }

                }
            }
        }

        #region 显示列

        /// <summary>
        /// 按列标题显示列
        /// </summary>
        /// <param name="fieldName"></param>
        public void showColumn(string fieldName)
        {
            // The delegate is declared as null first, so the anonymous method can call itself
            // through this variable when it recurses.
            Action<TreeListBandCollection> forEach = null;
            forEach = delegate (TreeListBandCollection bands)
            {
                foreach (TreeListBand band in bands)
                {
                    // This continue also skips the recursion below, so child bands of a band with
                    // an empty caption are never checked.
                    if (string.IsNullOrEmpty(band.CustomizationCaption)) continue;
                    if (band.CustomizationCaption.ToUpper() == fieldName.ToUpper())
                    {
                        band.Visible = true;
                    }
                    if (forEach != null)
                        forEach(band.Bands);
                }
            };
            forEach(this.Bands);
        }

        /// <summary>
        /// 按规则显示列
        /// </summary>
        public void visibleColumn()
        {
            Dictionary<string, bool> dicFilters = new Dictionary<string, bool>();

            // The key is a caption part and the value is whether a band that matches it should be
            // shown.
            dicFilters.Add("序号", true);
            dicFilters.Add("编码", false);

            Action<TreeListBandCollection> forEach = null;
            forEach = delegate (TreeListBandCollection bands)
            {
                foreach (TreeListBand band in bands)
                {
                    if (!string.IsNullOrEmpty(band.CustomizationCaption))
                    {
                        bool isHide = false;//是否隐藏
                        bool visibleFlag = false;
                        // A caption can hold several comma-separated parts, and each part is
                        // trimmed before it is compared with the keys.
                        string[] ss = band.CustomizationCaption.Split(',');
                        for (int i1 = 0; i1 < ss.Length; i1++)
                        {
                            foreach (KeyValuePair<string, bool> kvp in dicFilters)
                            {
                                if (ss[i1].Trim().ToUpper() == kvp.Key.Trim().ToUpper())
                                {
                                    isHide = true;
                                    // The first part sets the flag, and later matching parts OR
                                    // into it. For example, a caption "编码,序号" first gives false
                                    // from 编码, then false|true from 序号, so the band is shown. The
                                    // caption "编码" alone gives false, so the band is hidden.
                                    if (i1 == 0)
                                        visibleFlag = kvp.Value;
                                    else
                                        visibleFlag |= kvp.Value;
                                    break;
                                }
                            }
                        }
                        // Bands whose parts match no key are left unchanged rather than hidden.
                        if (isHide)
                        {
                            band.Visible = visibleFlag;
                        }
                    }
                    if (forEach != null)
                        forEach(band.Bands);
                }
            };
            forEach(this.Bands);
        }

        /// <summary>
        /// 显示列
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="isVisible"></param>
        public void visibleColumn(string filename,bool isVisible)
        {
            Action<TreeListBandCollection> forEach = null;
            forEach = delegate (TreeListBandCollection bands)
            {
                foreach (TreeListBand band in bands)
                {
                    //列存在表头及foot 要大于0才认为是需设置列
                    if (band.Columns.Count > 0)
                    {
                        // Skipping a band whose first column has no FieldName also skips its child
                        // bands.
                        if (string.IsNullOrEmpty(band.Columns[0].FieldName)) continue;
                        if (band.Columns[0].FieldName.ToUpper()==filename.ToUpper())
                        {

                            // Unlike showBuiltInColumn, this can also hide a band, because
                            // isVisible is applied as given.
                            band.Visible = isVisible;
                        }
                    }
                    //父列可以隐藏，且不作列判断
                    if (forEach != null)
                        forEach(band.Bands);
                }
            };
            forEach(this.Bands);
        }


        #endregion

        #region 对指定节点及其子节点进行选中操作

        /// <summary>
        /// 选中指定节点及其子节点
        /// </summary>
        /// <param name="listNodes"></param>
        public void Setselection(IEnumerable<TreeListNode> listNodes)
        {
            Action<IEnumerable> selAction = null;
            selAction = delegate (IEnumerable nodes)
            {
                // A whole level of nodes is added to the selection at once, before its children
                // are visited.
                this.Selection.Add(nodes);
                foreach (TreeListNode node in nodes)
                {
                    // The recursion stops at leaf nodes, where node.Nodes is empty.
                    selAction(node.Nodes);
                }
            };
            selAction(listNodes);

            // Runs only once, after every level has been added to the selection.
            this.RefreshDataSource();
        }
        #endregion



    }
}
