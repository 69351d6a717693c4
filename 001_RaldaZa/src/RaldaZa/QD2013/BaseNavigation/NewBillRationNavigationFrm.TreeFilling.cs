/*
 * Fills the form's tree lists. The bill and ration trees get one root node per data table row. The
 * material tree gets a node for each accepted material, with its child materials directly beneath
 * it. The two block-ration methods append, under a given parent in cxTreeList1, the first ration
 * found for each node in checkedBlockNodes, with its Gcl scaled from the parent's Gcl. The three
 * IsMatchedNode variants compare a node's XmItem BH with the shared currentCode field, so
 * currentCode must be set before they run.
 */
using System;
using RaldaZa.QD2013.QDCommon;
using 总承包服务费;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        /// <summary>
        /// Expects node.Tag to hold an XmItem; any other Tag makes the as-cast null and reading BH
        /// throws.
        /// </summary>
        private bool IsMatchedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            return (node.Tag as XmItem).BH == currentCode;
        }

        /// <summary>
        /// 将定额追加到指定节点下
        /// </summary>
        /// <param name="parentNode"></param>
        private void AppendBlockRations(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            XmItem xmItem;
            // Each node in checkedBlockNodes contributes at most one appended ration, looked up by the
            // XmBH column of its row.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in checkedBlockNodes)
            {
                xmItem = null;
                // The lookup key is read from the XmBH column of the row bound to the checked
                // node.
                string XmBh = node.DataAs<System.Data.DataRow>()["XmBH"].ToString();
                List<RationData> rations = ((IDataProvider)Workspace.DataProvider).GetRationByBhBm(XmBh, true);
                // A null or empty ration list appends nothing for this node.
                if (rations == null)
                {
                    continue;
                }
                if (rations.Count <= 0)
                {
                    continue;
                }
                // Only the first ration returned is used; any others in the list are ignored.
                xmItem = rations[0].ToXmItem();
                xmItem.SlExp = "?";
                // The scale is the parent's GetDwRadio divided by the ration's. For example, a
                // parent ratio of 100 and a ration ratio of 10 give a scale of 10, so a parent Gcl
                // of 5 becomes a ration Gcl of 50.
                double scale = CommonUtil.Divide((parentNode.Tag as XmItem).GetDwRadio(), xmItem.GetDwRadio()); //比例
                if (CommonUtil.IsNotZero(scale))
                {
                    xmItem.Gcl = (parentNode.Tag as XmItem).Gcl * scale;
                }
                else
                {
                    // When the scale is zero, the "?" set above is cleared and Gcl is zeroed
                    // rather than derived from the parent.
                    xmItem.SlExp = "";
                    xmItem.Gcl = 0;
                }
                TreeListNode tln = cxTreeList1.AppendObject(parentNode, xmItem);
                // Each appended ration node is expanded as soon as it is added.
                tln.Expanded = true;
            }
        }

        private bool IsMatchedNodeSecond(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            return (node.Tag as XmItem).BH == currentCode;
        }

        /// <summary>
        /// 根据当前选中的页签添加页面
        /// </summary>
        /// <param name="page"></param>
        private void AddTabPageBySelection(TabPage page)
        {
            // A page is added only in two cases: TabText1 is selected and the page is anything but
            // TabText3, or TabText2 is selected and the page is TabText3. With any other tab
            // selected nothing is added, and this method never removes pages.
            if (tabQDData.SelectedTab.Text == "TabText1" && page.Text != "TabText3")
            {
                tabDataDetail.TabPages.Add(page);
            }
            if (tabQDData.SelectedTab.Text == "TabText2" && page.Text == "TabText3")
            {
                tabDataDetail.TabPages.Add(page);
            }
        }

        /// <summary>
        /// 填充定额树
        /// </summary>
        /// <param name="dataTableRations"></param>
        private void FillRationTree(DataTable dataTableRations)
        {
            foreach (DataRow item in dataTableRations.Rows)
            {
                // Each row becomes a root node because the parent is null. The tree is not cleared
                // here, so calling this again appends the rows a second time.
                RationTree.AppendObject(null, item);
            }
        }

        /// <summary>
        /// 添加工料机节点
        /// </summary>
        /// <param name="material"></param>
        /// <param name="parentNode"></param>
        private void AppendMaterialNode(IMaterialData material, DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            // A material rejected by AssertRationCategory gets no node, and neither do its
            // children.
            if (!AssertRationCategory(material))
            {
                return;
            }
            TreeListNode node = (TreeListNode)tlMaterial.AppendObject(parentNode, material);
            if (material.GetMaterials().Count() <= 0)
            {
                return;
            }
            // Only direct children from GetMaterials are appended, so the tree goes one level deep
            // below the material.
            foreach (IMaterialData item in material.GetMaterials())
            {
                // Children are skipped only when the setting is on, the province is "Text1" and BH
                // starts with "Text2"; a null or empty BH is never skipped.
                if (SystemSetting.FilterRationMaterial && AppSetting.CurProvince == "Text1"
                    && !string.IsNullOrEmpty(item.BH) && item.BH.StartsWith("Text2"))
                {
                    continue;
                }
                tlMaterial.AppendObject(node, item);
            }
        }

        private int GetMaterialOrder(IMaterialData material)
        {
            // The order comes from the material's LB category alone.
            return AssertRatioOrder(material.LB);
        }

        private bool IsMatchedNodeThird(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            return (node.Tag as XmItem).BH == currentCode;
        }

        /// <summary>
        /// 将定额追加到指定节点下
        /// </summary>
        /// <param name="parentNode"></param>
        private void AppendBlockRationsToNode(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            XmItem xmItem;
            // Uses the same lookup, scaling and expanded append as AppendBlockRations.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in checkedBlockNodes)
            {
                xmItem = null;
                string XmBh = node.DataAs<System.Data.DataRow>()["XmBH"].ToString();
                List<RationData> rations = ((IDataProvider)Workspace.DataProvider).GetRationByBhBm(XmBh, true);
                if (rations == null)
                {
                    continue;
                }
                if (rations.Count <= 0)
                {
                    continue;
                }
                xmItem = rations[0].ToXmItem();
                xmItem.SlExp = "?";
                double scale = CommonUtil.Divide((parentNode.Tag as XmItem).GetDwRadio(), xmItem.GetDwRadio()); //比例
                if (CommonUtil.IsNotZero(scale))
                {
                    xmItem.Gcl = (parentNode.Tag as XmItem).Gcl * scale;
                }
                else
                {
                    xmItem.SlExp = "";
                    xmItem.Gcl = 0;
                }
                TreeListNode tln = cxTreeList1.AppendObject(parentNode, xmItem);
                tln.Expanded = true;
            }
        }

        /// <summary>
        /// 填充清单树
        /// </summary>
        /// <param name="dataTableBills"></param>
        private void FillBillTree(DataTable dataTableBills)
        {
            foreach (DataRow item in dataTableBills.Rows)
            {
                // Each bill row becomes a root node of BillTree, without clearing the existing
                // nodes first.
                BillTree.AppendObject(null, item);
            }
        }
    }
}
