/*
 * Loads the fee items into the tree of the one-key fee review form and records edits to its rows
 * as history steps. tlSqfCsxmDataLoad builds the tree: it flattens the SQFCsxm1 children of every
 * entry in variations into the tree's data source, declares which properties each row type shows,
 * builds the node structure, hooks the cell-style and edit handlers, and expands the tree.
 * riMemoExEdit1_NodeChanged runs on each edit. It writes the new value into the focused FyItem,
 * and for the Val column it may also update the matching fee-rate entry, so both changes form one
 * history step.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;


namespace RaldaZa.QD2013.QdViewShare.Check
{
    public partial class 一键审取费窗体 : Form
    {
        /// <summary>
        /// Sets up tlSqfCsxm. Every += here adds a new subscription, so calling this twice would
        /// run each handler twice per event.
        /// </summary>
        private void tlSqfCsxmDataLoad()
        {
            //添加箭头编辑委托
            this.tlSqfCsxm.AddButtonClickEvent();

            //特征列设置按钮
            //编辑框，点击选择特征
            this.riMemoExEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(riMemoExEdit1_ButtonClick);//取费名称列

            // Each binding pairs a caption with a property path read from objects of its TagType.
            // Category entries carry an empty path, and the items listed after them follow.
            DataBinding dataBinding = null;

            // Each top-level row is one SQFCsxm1 element: two variations with 3 and 2 children
            // give five rows. ToArray fixes that set at load time, so later changes to variations
            // show up only after this runs again.
            this.tlSqfCsxm.NodesSource.DataSource = variations.SelectMany((SQFCsxm sq) => sq.SQFCsxm1).ToArray();
            this.tlSqfCsxm.NodesSource.Value = "FYItems";
            this.tlSqfCsxm.NodesSource.InitNodeLevelInfo("Level", "0");

            //高级功能添加
            dataBinding = new Category()
            {
                Name = "变更",
                TagType = typeof(SQFCsxm),
                TagValuePath = ""
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            // Type.HsName is a nested path: the HsName property of the row's Type.
            dataBinding = new CategoryItem()
            {
                Name = "换算",
                TagType = typeof(SQFCsxm),
                TagValuePath = "Type.HsName"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new BindingItem()
            {
                Name = "工程量",
                TagType = typeof(SQFCsxm),
                TagValuePath = "Gclx"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new BindingItem()
            {
                Name = "单位",
                TagType = typeof(SQFCsxm),
                TagValuePath = "Dw"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);


            // From here the bindings target FyItem, so FyItem rows show different columns from
            // SQFCsxm rows.
            dataBinding = new Category()
            {
                Name = "序号",
                TagType = typeof(FyItem),
                TagValuePath = ""
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new CategoryItem()
            {
                Name = "序号",
                TagType = typeof(FyItem),
                TagValuePath = "Xh"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new Category()
            {
                Name = "取费信息",
                TagType = typeof(FyItem),
                TagValuePath = ""
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new CategoryItem()
            {
                Name = "取费名称",
                TagType = typeof(FyItem),
                TagValuePath = "Name"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new BindingItem()
            {
                Name = "取费比例",
                TagType = typeof(FyItem),
                TagValuePath = "BL"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new BindingItem()
            {
                Name = "外部用户",
                TagType = typeof(FyItem),
                TagValuePath = "User"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            dataBinding = new BindingItem()
            {
                Name = "特征值",
                TagType = typeof(FyItem),
                TagValuePath = "Params"
            };
            tlSqfCsxm.NodesSource.Bindings.Add(dataBinding);

            //初始化树结构
            this.tlSqfCsxm.InitNodeStruce();

            //datagridview添加图片单元格
            this.tlSqfCsxm.AddImageColumnForAddButtonAction();



            this.tlSqfCsxm.RowCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(tlSqfCsxm_RowCellStyle);
            this.riMemoExEdit1.NodeChanged += riMemoExEdit1_NodeChanged;

            //创建树结构
            Action<IEnumerable<FyItem>, TreeListNode> loadRowData = null;
            loadRowData =
                  (fyItems, parentNode) =>
                  {
                      if (fyItems != null)
                      {
                          foreach (FyItem item in fyItems)
                          {
                              TreeListNode childNode = tlSqfCsxm.AppendObject(parentNode, item);
                              loadRowData(item.FyItems, childNode);
                          }
                      }
                  };

            Action<DevExpress.XtraTreeList.Nodes.TreeListNodes> ExpandNodes = null;
            ExpandNodes =
                   (nodes) =>
                   {
                       foreach (TreeListNode node in nodes)
                       {
                           node.Expand();
                           ExpandNodes(node.Nodes);
                       }
                   };

            // Expands every level after the nodes exist, so nested fee items are visible when the
            // tree opens.
            this.tlSqfCsxm.ExpandAll();
        }

        /// <summary>
        /// Handles a committed cell edit. The target is the FyItem behind the focused node, and it
        /// is read before the column check.
        /// </summary>
        void riMemoExEdit1_NodeChanged(object sender, SetNodeValueEventArgs e)
        {
            //获取当前取费项目
            FyItem fyItem = (tlSqfCsxm.FocusedNode as TreeListNode).TagOfValue as FyItem;

            if (e.Column == null)
                return;

            Action<bool> setFlValue =
                (isFl) =>
                {
                    FlItem flItem = null;

                    // Mementos are generated before the values change, so they hold the old
                    // values. The monitor m collects them and is handed to the history group below
                    // before the using block disposes it.
                    using (GenAndSetMementoMonitor m = new GenAndSetMementoMonitor())
                    {
                        MementoMonitorVistor.Notify(() => fyItem.GenerateMemento(MementoKind.ChangedPropValue));

                        fyItem.SetPropertyValue(e.Column.FieldName, e.Val);

                        if (isFl)
                        {
                            //取原始费率
                            double fl = 0;
                            double oldfl = 0;

                            // A value that is not a number leaves the fee-rate table untouched,
                            // but the property set above still applies.
                            if (double.TryParse(e.Val.ToString(), out fl))
                            {
                                // The rate entry is looked up by the item's BL and the value of
                                // GetXmLb(). Example: an e.Val of "3.5" against an entry holding
                                // 3.0 snapshots the entry and sets it to 3.5, while 3.5 against
                                // 3.5 adds no memento for the entry.
                                flItem = GetGcCatalog().FlTable.GetFlItem(fyItem.BL, GetGcCatalog().GetXmLb());

                                if (flItem != null)
                                {
                                    oldfl = flItem.Fl;

                                    if (!oldfl.Equals(fl))
                                    {
                                        MementoMonitorVistor.Notify(() => flItem.GenerateMemento(MementoKind.ChangedPropValue));
                                        flItem.Fl = fl;
                                    }
                                }
                            }
                        }

                        // Records one history step named 一键办理 that holds every memento m
                        // collected, so the item change and any rate change stay together as a
                        // single step.
                        this.Workspace.Runer.PerformAction(work => new ElementHistoryMementoGroup("一键办理", m), false);
                    }
                };

            // Only edits to the Val column touch the fee-rate table; every other column just sets
            // the FyItem property.
            setFlValue(e.Column.FieldName == "Val");
        }

    }
}
