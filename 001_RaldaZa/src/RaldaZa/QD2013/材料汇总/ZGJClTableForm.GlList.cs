/*
 * Fills two trees with material summary items: gllist takes items that have records in HLRecList,
 * and glDetaillist takes items whose HLRecList is empty. When focus moves in treeListCbrClHz, the
 * focused ZGCL's Name is copied to textBox1 and used to filter a new summary. Each full refresh
 * first runs clHzHelper.HzAutoDetect on workspace.ActiveCatalog over the Fbfx, Csxm and Lxxm
 * sources, then reads clHzHelper.ClHzList. The fields glClHzItems and GlCBRZyClItems keep the last
 * filtered lists between calls. Both trees read their cells through gllist_GetNodeValue once
 * UnBindAndRebind has wired it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model;
using DevExpress.Utils.Frames;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// 主材控制类
    /// </summary>
    public partial class ZGJClTableForm : BaseClExpansionForm,IZyclPriceView
    {
        /// <summary>
        /// 显示文字
        /// </summary>
        private void treeListCbrClHz_FocusedNodeChanged(object a, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs b)
        {
            ZGCL zgNode;
            // A focused row that does not hold a ZGCL leaves textBox1 and both trees unchanged.
            zgNode = this.treeListCbrClHz.FocusedNode.DataAs<ZGCL>();
            if (zgNode == null)
            {
                return;
            }
            this.textBox1.Text = zgNode.Name;
            
            // The name becomes the mc filter, so the summary rows follow the focused row.
            this.RefreshGlList(zgNode.Name);
        }

        void cbrclhz_Unsubscribe(object a, EventArgs b)
        {

            // Both unsubscribe handlers only move keyboard focus back to their own tree.
            treeListCbrClHz.Focus();
        }

        void glList_Unsubscribe(object a, EventArgs b)
        {

            gllist.Focus();
        }


        /// <summary>
        ///控制是否可编辑
        /// </summary>
        void treeListCbrClHz_CellValueChanging(object a, CancelEventArgs b)
        {
            TreeList tree = a as TreeList;
            if (tree == null)
            {
                return;
            }
            TreeListColumn geshi = tree.FocusedColumn;
            bool cancel = false;

            // Price and ManualPrice are always locked. The third locked field depends on IsZycl:
            // Field3 to Field5 when it is true, AxisPosition when it is false.
            if (CurrentNodeData.IsZycl)
            {
                cancel = new[] { "Price", "ManualPrice", "Field3", "Field4", "Field5" }.Contains(geshi.FieldName);
            }
            else
            {
                cancel = new[] { "Price", "ManualPrice", "AxisPosition" }.Contains(geshi.FieldName);
            }

            // This second rule can only add locks. If any ZGCL in the active catalog's table is
            // associated, Field3 is locked. If none is, Field1 and Field2 are locked. For example,
            // with IsZycl false, an associated current node and one associated row in the table,
            // editing Field3 is cancelled.
            if (new[] { "Field1", "Field2", "Field3" }.Contains(geshi.FieldName) && CurrentNodeData.IsAssociated)
            {
                List<ZGCL> zgcls = (workspace.ActiveCatalog as RaldaZa.QD2013.Model.Dwgc).ZgclTable.ToList();
                if (zgcls != null)
                {
                    ZGCL linked = zgcls.FirstOrDefault(pb => pb.IsAssociated);
                    if (linked != null)
                    {
                        if (geshi.FieldName == "Field3")
                        {
                            cancel = true;
                        }
                    }
                    else if (new[] { "Field1", "Field2" }.Contains(geshi.FieldName))
                    {
                        cancel = true;
                    }
                }
            }

            // Setting Cancel stops the edit before the new value is applied.
            b.Cancel = cancel;
        }

       #region 列选择器事件
        private void ColumnChanged(object a, DevExpress.XtraEditors.Controls.ClosedEventArgs b)
        {
            // Runs when the column chooser closes, so typing goes back to the grid.
            treeListCbrClHz.Focus();
        }
       #endregion
        /// <summary>
        /// 通用的方法刷新下面的汇总
        /// </summary>
        public void RefeshGlList(List<ClHzItem> newclHzItems=null)
        {
            // A list that is not null but empty falls through and leaves both trees as they were.
            if (newclHzItems!=null)
            {
                if (newclHzItems.Any())
                {
                    gllist.Nodes.Clear();
                    newclHzItems.Where(a => a.HLRecList.Count > 0).ToList().ForEach(clhut =>
                    {
                        gllist.AppendObject(null, clhut);
                    });
                    // Items with no records go to the detail tree and are remembered for later
                    // refreshes.
                    GlCBRZyClItems = newclHzItems.Where(a => a.HLRecList.Count <= 0).ToList();

                    glDetaillist.Nodes.Clear();
                    GlCBRZyClItems.ForEach(cbrZYCL =>
                    {
                        glDetaillist.AppendObject(null, cbrZYCL);
                    });
                    gllist.Refresh();
                    return;
                }
            }
            else
            {
                clHzHelper.HzAutoDetect(workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                RaldaZa.QD2013.Model.工具类.ClHz.ClHzItemList sumClHzItemsResult = clHzHelper.ClHzList;
                // Only IsZg items are shown. GlCBRZyClItems is set here, but glDetaillist is not
                // refilled; RefeshGDetaillList does that.
                glClHzItems = sumClHzItemsResult.Where(pb => pb.IsZg).ToList();
                  
                gllist.Nodes.Clear();
                glClHzItems.ForEach(clhut =>
                {
                    gllist.AppendObject(null, clhut);
                });

                GlCBRZyClItems = sumClHzItemsResult.Where(a => a.HLRecList.Count <= 0).ToList();
                gllist.Refresh();
            }
        }
        /// <summary>
        /// 供下面主材表细算用
        /// </summary>
        public void RefeshGDetaillList()
        {
            // Works from glClHzItems, so it shows only the record-less items that the last refresh
            // kept.
            GlCBRZyClItems = glClHzItems.Where(pb => pb.HLRecList.Count <= 0).ToList();

            glDetaillist.Nodes.Clear();

            GlCBRZyClItems.ForEach(cbrZYCL =>
            {
                glDetaillist.AppendObject(null, cbrZYCL);
            });
        }
        /// <summary>
        /// 造价主材表专用
        /// </summary>
        public void RefreshGlList(string mc)
        {
            clHzHelper.HzAutoDetect(workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);

            List<ClHzItem> newclHzItems = clHzHelper.ClHzList.ToList();
            // An empty summary clears both trees and leaves the stored lists unchanged.
            if (!newclHzItems.Any())
            {
                gllist.Nodes.Clear();
                glDetaillist.Nodes.Clear();
                return;
            }

            GlCBRZyClItems = newclHzItems.Where(pb => pb.HLRecList.Count <= 0).ToList();

            if (string.IsNullOrEmpty(mc))
            {
                glClHzItems = newclHzItems;
            }
            else
            {
                // With mc set, for example a name, gllist gets the items with records whose Bmdms
                // equals that name, plus every record-less item. An empty mc keeps all items.
                glClHzItems = newclHzItems.Where(a => a.HLRecList.Count > 0).Where(pb => pb.Bmdms == mc).ToList();
                if (GlCBRZyClItems.Any())
                {
                    glClHzItems.AddRange(GlCBRZyClItems);
                }
            }

            // Without a current node the lists are stored but the trees keep their old rows.
            if (CurrentNodeData == null)
            {
                return;
            }
            if (CurrentNodeData.RD1 != null)
            {
                // Equals tolerates null on either side. Record-less items are dropped here too,
                // unless their Bmdms matches RD1.
                glClHzItems = glClHzItems.Where(pb => Equals(pb.Bmdms, CurrentNodeData.RD1)).ToList();
            }

            gllist.Nodes.Clear();
            glDetaillist.Nodes.Clear();
            // The detail tree shows every record-less item, whatever mc and RD1 are.
            GlCBRZyClItems.ForEach(cbrZYCL =>
            {
                glDetaillist.AppendObject(null, cbrZYCL);
            });
            glClHzItems.ForEach(pb => pb.Refresh());

            foreach (ClHzItem OJItem in glClHzItems)
            {
                // An item whose Mc equals this literal is never added to gllist.
                if (OJItem.Mc == "单宁酸")
                {
                    continue;
                }
                gllist.AppendNode(null, OJItem);
            }
        }

        /// <summary>
        /// 解除原来绑定事件
        /// </summary>
        private void UnBindAndRebind()
        {
            // Updates are batched so that swapping the handlers does not redraw the trees.
            gllist.BeginUnboundLoad();
            glDetaillist.BeginUnboundLoad();
            gllist.BeginUpdate();
            glDetaillist.BeginUpdate();
            try
            {


            gllist.OnGetNodeValue = null;
            // Each handler is set to null before it is assigned, so only the named method stays
            // attached.
            gllist.OnGetNodeValue = gllist_GetNodeValue;
            gllist.OnSetNodeValue = null;
            

             glDetaillist.OnGetNodeValue = null;
            // glDetaillist gets the getter only, so it has no set-value handler here.
            glDetaillist.OnGetNodeValue = gllist_GetNodeValue;
           
            gllist.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(gllist_SetNodeValue);

            }
            finally
            {

                this.gllist.EndUpdate();
                this.glDetaillist.EndUpdate();
            }
       
        }

        void gllist_GetNodeValue(object a, GetNodeValueEventArgs b)
        {
            ClHzItem clhzitem;
            clhzitem = b.NodeTagAs<ClHzItem>();
            if (clhzitem == null)
            {
                return;
            }
            // The column's FieldName chooses the item's value through the ClHzItem indexer.
            b.Value = clhzitem[b.Column.FieldName];


        }
    }
}
