/*
 * Drives the relation and detail lists of the main material price form. Focusing a material row in
 * treeListCbrClHz puts its name in textBoxDqsz and rebuilds gllist from a fresh material summary
 * of the active catalog. That summary is filtered against CurrentNodeData's name and GLLB
 * category. The filtered results are kept in _glItmTemp and GlCBRZyClItems, which
 * RefeshGDetaillList later reads to fill glDetaillist, so a refresh must run before it. Editor
 * events decide which cells may be edited from the adjustment mode and the row's category.
 */
namespace RaldaZa.QD2013.材料汇总
{
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Columns;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.Generic;
    using System;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using RaldaZa.UIControl;
    using System.Windows.Forms;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.工具类.ClHz;
    using RaldaZa.QD2013.材料汇总.主要材料价格表;

    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, IZyclPriceView
    {
        #region 事件方法

        /// <summary>
        /// Nothing changes when the focused node carries no ZYCL data, so the caption and gllist
        /// keep their previous contents.
        /// </summary>
        private void treeListCbrClHz_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // 获取选中的材料
            var clData = treeListCbrClHz.FocusedNode.DataAs<ZYCL>();
            if (clData == null)
            {
                return;
            }

            // 替换提示信息
            textBoxDqsz.Text = clData.MC;

            // 刷新关联工料机列表
            RefreshGlList(clData.MC);
        }

        /// <summary>
        /// Once an editor in the material tree closes, gllist is redrawn from its data source so
        /// that it reflects the edited row.
        /// </summary>
        private void treeListCbrClHz_HiddenEditor(object sender, EventArgs e)
        {
            gllist.RefreshDataSource();
        }

        private void treeListCbrClHz_ShowingEditor(object sender, CancelEventArgs e)
        {
            // When the sender is not a TreeList, e.Cancel is left as it came in.
            var tree = sender as TreeList;
            if (tree != null)
            {
                //获取当前列用于判断是否能编辑
                TreeListColumn Col = tree.FocusedColumn;
                // GLCB is editable for every row in every mode, so it is settled before any
                // category checks.
                if (Col.FieldName == "GLCB")
                {
                    e.Cancel = false;
                    return;
                }

                // Rows whose category is neither NotAssociate nor the default value keep canEdit
                // true, so every column is editable for them.
                bool canEdit = true;
                // In 造价信息差额调整法, a NotAssociate row's allowed columns include GLCB_JSJ_LDZGYS,
                // where other modes allow CZXZJCB and CZXZJJSJ instead. A default-category row may
                // edit anything except GLJSJ and SFGLJS.
                if (Mode == AdjustmentMode.造价信息差额调整法)
                {
                    if (CurrentNodeData.GLLB == GLLB.NotAssociate)
                    {
                        canEdit = new[] { "GLCB_JSJ_LDZGYS", "GLJSJ", "SFGLJS", "BHSSZJ" }.Contains(Col.FieldName);
                    }
                    else if (CurrentNodeData.GLLB == default(GLLB))
                    {
                        canEdit = !new[] { "GLJSJ", "SFGLJS" }.Contains(Col.FieldName);
                    }
                }
                else if (CurrentNodeData.GLLB == GLLB.NotAssociate)
                {
                    canEdit = new[] { "CZXZJCB", "CZXZJJSJ", "GLJSJ", "SFGLJS", "BHSSZJ" }.Contains(Col.FieldName);
                }
                else if (CurrentNodeData.GLLB == default(GLLB))
                {
                    canEdit = !new[] { "GLJSJ", "SFGLJS", "GLCB" }.Contains(Col.FieldName);
                }
                e.Cancel = !canEdit;
            }
        }

        /// <summary>
        /// Closing the GLLB combo redraws the material tree so that it shows the newly chosen
        /// category.
        /// </summary>
        private void RepositoryItemComboBox_GLLB_Closed(object sender, ClosedEventArgs e)
        {
            treeListCbrClHz.RefreshDataSource();
        }

        private void treeListCbrClHz_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // For the GLCB column, a node without ZYCL data keeps its default editor. Every other
            // cell, and GLCB cells of ZYCL rows, gets repositoryItemComboBoxCLLY, whose items
            // RepositoryItemLookUpEdit_EnableLinkColumn fills.
            if (e.Column != null && e.Column.FieldName == "GLCB")
            {
                if (!(e.Node?.DataAs<ZYCL>() is ZYCL))
                {
                    return;
                }
            }
            e.RepositoryItem = repositoryItemComboBoxCLLY;
        }

        #endregion

        #region 关联材料调整区

        public void RefreshGlList(string mc)
        {
            // Reruns the summary over the Fbfx, Csxm and Lxxm sources of the active catalog, then
            // clears both lists before filtering.
            _clhz.HzAutoDetect(workspace.ActiveCatalog,
                ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);

            var hzItems = _clhz.ClHzList.ToList();

            gllist.Nodes.Clear();
            glDetaillist.Nodes.Clear();

            // With an empty summary both lists stay empty, while _glItmTemp and GlCBRZyClItems
            // keep whatever an earlier refresh left.
            if (!hzItems.Any())
            {
                return;
            }

            // GL_CJLDFYST selects the match rule. "1" matches on category alone, "2" on 组价工料机名称
            // plus category, and "3" on 工料机名称 plus category; any other value keeps the item. For
            // example, a "2" item whose 组价工料机名称 is 钢筋 is kept only when the focused material is 钢筋
            // with the same GLLB.
            _glItmTemp = hzItems.Where(x =>
            {
                if (x.GL_CJLDFYST == "1")
                {
                    return CurrentNodeData.GLLB == x.关联工料机类别;
                }
                else if (x.GL_CJLDFYST == "2")
                {
                    return CurrentNodeData.MC == x.组价工料机名称 && CurrentNodeData.GLLB == x.关联工料机类别;
                }
                else if (x.GL_CJLDFYST == "3")
                {
                    return CurrentNodeData.MC == x.工料机名称 && CurrentNodeData.GLLB == x.关联工料机类别;
                }
                return true;
            }).ToList();

            if (CurrentNodeData != null)
            {
                // Keeps items whose 材料类型 text differs from the current category's name. For a
                // NotAssociate row the condition is false for every item, so the list comes out
                // empty.
                GlCBRZyClItems = hzItems.Where(o =>
                {
                    return CurrentNodeData.GLLB != GLLB.NotAssociate &&
                           o.材料类型 != CurrentNodeData.GLLB.ToString();
                }).ToList();
            }

            foreach (var item in _glItmTemp)
            {
                // Items matched by category alone stay in _glItmTemp but get no node in the
                // associated list.
                if (item.GL_CJLDFYST == "1") continue;


                AddNewNode(gllist, null, item);
            }
        }

     

        public void RefeshGlList(List<ClHzItem> newclHzItems = null)
        {
            // With a supplied list, an empty one changes nothing at all. Otherwise gllist shows
            // the items whose 材料类型 lacks 缺型 and whose GLLX is not "2".
            if (newclHzItems != null)
            {
                if (newclHzItems.Any())
                {
                    //关联工料机列表
                    gllist.Nodes.Clear();


                    newclHzItems.Where(o =>
                    {
                        return !(o.材料类型.Contains("缺型")) && (o.GLLX != "2");
                    }
                    ).ToList().ForEach(x => { AddNewNode(gllist, null, x); });



                    // The detail list takes the items tied to the current material through 组价工料机名称
                    // and category, leaving out NotAssociate items and items whose 材料类型 equals the
                    // category's name.
                    GlCBRZyClItems = newclHzItems.Where(
                        o => CurrentNodeData.MC == o.组价工料机名称 &&
                             CurrentNodeData.GLLB == o.关联工料机类别 &&
                             o.关联工料机类别 != GLLB.NotAssociate &&
                             o.材料类型 != CurrentNodeData.GLLB.ToString()
                            ).ToList();

                    glDetaillist.Nodes.Clear();
                    GlCBRZyClItems.ForEach(AddGlNewNode);
                    gllist.Refresh();
                }
            }
            else
            {
                // Without a list, the summary is rerun. gllist shows every item except GL_CJLDFYST
                // "2" ones, while the "2" items matching the current material by 工料机名称 and
                // category go to GlCBRZyClItems; glDetaillist is not rebuilt on this path.
                _clhz.HzAutoDetect(
                    workspace.ActiveCatalog,
                    ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);

                var newClHzItems = _clhz.ClHzList;


                _glItmTemp = newClHzItems.Where(CLHZ => CLHZ.GL_CJLDFYST != "2").ToList();


                //关联工料机列表
                gllist.Nodes.Clear();
                _glItmTemp.ForEach(item => { AddNewNode(gllist, null, item); });

                GlCBRZyClItems = newClHzItems.Where(
                    o => o.GL_CJLDFYST == "2" &&
                        CurrentNodeData.MC == o.工料机名称 && CurrentNodeData.GLLB == o.关联工料机类别).ToList();
                gllist.Refresh();
            }
        }

        /// <summary>
        /// 刷新工料机组成物详情
        /// </summary>
        public void RefeshGDetaillList()
        {
            // The match needs both the material name and its resource name, plus the category, so
            // this depends on _glItmTemp being filled by a previous refresh.
            GlCBRZyClItems = _glItmTemp.Where(o => o.组价工料机名称 == CurrentNodeData?.MC &&
                    o.工料机名称 == CurrentNodeData?.MC &&
                    CurrentNodeData.GLLB == o.关联工料机类别).ToList();

            glDetaillist.Nodes.Clear();
            GlCBRZyClItems.ForEach(AddGlNewNode);
        }

        private void InitGlTreeList()
        {
            // Both lists get their columns first, and the callbacks are assigned between
            // BeginUpdate and EndUpdate. EndUpdate sits in finally, so an exception while wiring
            // does not leave either list in update mode.
            gllist.InitColumns();
            glDetaillist.InitColumns();
            gllist.BeginUpdate();
            glDetaillist.BeginUpdate();
            try
            {
                gllist.OnGetNodeValue = null;
                glDetaillist.OnGetNodeValue = null;
                gllist.OnSetNodeValue = null;

                gllist.OnGetNodeValue = ColumnOnGetValue;
                glDetaillist.OnGetNodeValue = new EventHandler<RaldaZa.UIControl.GetNodeValueEventArgs>(ColumnOnGetValue);

                // Only gllist receives a set-value callback; glDetaillist gets the get-value
                // callback alone.
                gllist.OnSetNodeValue = new EventHandler<RaldaZa.UIControl.SetNodeValueEventArgs>(ColumnOnSetValue);
            }
            finally
            {
                gllist.EndUpdate();
                glDetaillist.EndUpdate();
            }
        }

        #endregion

        #region 翻页

        /// <summary>
        /// Takes the ZyclPriceTable rows of the active catalog when that catalog is a Dwgc, applies
        /// SetBh to each row, and then redraws the tree. For any other catalog kind only the redraw
        /// happens.
        /// </summary>
        public void SetBHOnly()
        {
            int count = 0;
            List<ZYCL> zyPriceList = new List<ZYCL>();
            Action<GcCatalog> action = catalog =>
            {
                zyPriceList = (catalog as Dwgc)?.ZyclPriceTable.ToList();

                if (zyPriceList != null)
                    count = zyPriceList.Count;
            };

            action.Invoke(workspace.ActiveCatalog);
            count = 0;

            if (zyPriceList != null)
                zyPriceList.ForEach(SetBh);

            treeListCbrClHz.Refresh();
        }

        #endregion

        #region 材料名称列

        private void RepositoryItemLookUpEdit_EnableLinkColumn()
        {
            var list = new List<string>()
             {
                LookUpEditHelper.GlBH,
                LookUpEditHelper.FBQDBH ,
                LookUpEditHelper.CXZJBH,
                LookUpEditHelper.CZXZJBH
             };

            // Clearing before adding keeps repeated calls from duplicating entries, and the four
            // LookUpEditHelper codes are always listed in the same fixed order.
            repositoryItemComboBoxCLLY.Items.Clear();
            foreach (var glBH in list)
            {
                repositoryItemComboBoxCLLY.Items.Add(glBH);
            }
        }
        #endregion
    }
}
