/*
 * A user control that shows a two-level tree. Top-level nodes are work-content rows fetched for a
 * listing, and child nodes are ration rows matched by each row's 模式配比名称 value. Refresh resolves
 * the listing id from a code and stores it in currentListingId, which GetRationData then reads, so
 * GetRationData is only meaningful after Refresh has set it. Cell text is computed on demand by
 * the OnGetNodeValue handler rather than stored in the rows. A double-click records the focused
 * node and closes a hosting popup, and GetFocusedData turns that node into a RationData through
 * the workspace's data provider.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QdViewShare;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace RaldaZa.QD2013.QdViewShare.Common
{
    public partial class RationGuildFrm : UserControl
    {
        public RationGuildFrm(IDocumentWorkspace workspace)
        {
            InitializeComponent();
            // Supplies cell text lazily. Root rows show the name as is, while child rows show "-"
            // + 大式模式配比 + "-" + name, so values "A" and "B" give "-A-B". A missing node, tag,
            // column, field name or DataRow tag leaves the value untouched.
            this.RationTreeList.OnGetNodeValue += (s, v) =>
            {
                var column = v.Column;
                if (v.Node == null) return;
                if (v.Node.Tag == null) return;
                if (column == null) return;
                if (string.IsNullOrEmpty(column.FieldName)) return;

                var nodeData = v.NodeTagAs<DataRow>();
                if (nodeData == null) return;
                if (column.FieldName == "模式配比名称")
                {
                    if (v.Node.Level == 0)
                    {
                        v.Val = nodeData["模式配比名称"];
                    }
                    else
                    {
                        v.Val = "-" +
                            nodeData["大式模式配比"].ToStr() + "-" +
                            nodeData["模式配比名称"].ToStr();
                    }
                    return;
                }
            };
            this.documentWorkspace = workspace;
        }

        readonly IDocumentWorkspace documentWorkspace;

        ListingGuideManager manager;
        public ListingGuideManager Manager
        {
            get
            {
                // Created on first access with AppSetting.CurRation and reused afterwards.
                return manager ?? (manager = new ListingGuideManager(AppSetting.CurRation));
            }
        }

        string currentListingId;
        TreeListNode selectedNode;
        public void Refresh(string ybh)
        {
            // Cleared so that GetFocusedData returns null until the user double-clicks a node in
            // the refreshed tree.
            this.selectedNode = null;
            var listingId = Manager.GetListingIdbyBh(ybh, documentWorkspace.Document.GcInfo.Listing);

            // Stored even when empty, because GetRationData and its managers query with this field
            // rather than a parameter.
            this.currentListingId = listingId;
            if (!string.IsNullOrEmpty(listingId))
            {
                DataTable zyt = Manager.GetWorkContentByListingId(listingId, documentWorkspace.Document.GcInfo.Listing);
                if (zyt != null && zyt.Rows.Count > 0)
                {
                    foreach (DataRow zyrow in zyt.Rows)
                    {
                        TreeListNode node = this.RationTreeList.AppendObject(null, zyrow) as TreeListNode;
                        string ration = zyrow["模式配比名称"].ToString();
                        if (!string.IsNullOrEmpty(ration))
                        {
                            // The code depends only on ybh, so it is the same for every row in
                            // this loop.
                            string _r = GetRationCode(ybh);
                            var rationdata =  GetRationData(ration, _r);
                            if (rationdata != null)
                            {
                                foreach (DataRow rationrow in rationdata.Rows)
                                {
                                    this.RationTreeList.AppendObject(node, rationrow);
                                }
                            }
                        }
                    }
                }
            }
            this.RationTreeList.ExpandAll();
        }

        /// <summary>
        /// Maps the first four characters to a fixed ration code, so "01A2xx" gives "001C01A2".
        /// Input shorter than four characters or with an unlisted prefix yields "", which sends
        /// GetRationData to its fallback branch.
        /// </summary>
        string GetRationCode(string val)
        {
            string code = "";
            if (val.Length >= 4)
            {
                switch (val.Substring(0, 4))
                {
                    case "001C":
                        code = "001C01B2";
                        break;
                    case "01A1":
                        code = "001C01A1";
                        break;
                    case "01A2":
                        code = "001C01A2";
                        break;
                    case "01B1":
                        code = "001C01B1";
                        break;
                    case "02A2":
                        code = "001C01A4";
                        break;
                    case "02B1":
                        code = "002C01B1";
                        break;
                    case "02A1":
                        code = "002C01A1";
                        break;
                    case "02C1":
                        code = "002C01C1";
                        break;
                    case "02D1":
                        code = "002C01D1";
                        break;
                    case "02E1":
                        code = "002C01E1";
                        break;
                    default:
                        break;
                }
            }

            return code;
        }

        /// <summary>
        /// When r is non-empty and QdZyConfig returns a collection for it, queries one
        /// ListingGuideManager per item and merges their rows. Otherwise it uses the shared
        /// Manager.
        /// </summary>
        DataTable GetRationData(string ration, string r)
        {
            DataTable result = null;
            if (!string.IsNullOrEmpty(r) && RaldaZa.QD2013.QDCommon.QdZyConfig.GetRationByName(r) != null)
            {
                foreach (var item in RaldaZa.QD2013.QDCommon.QdZyConfig.GetRationByName(r))
                {
                    ListingGuideManager mgr = new ListingGuideManager(item);
                    DataTable dt = mgr.GetRationData(currentListingId, ration);
                    // A null result is replaced by the next item's table, so the first non-null
                    // table becomes the base that later rows are added to.
                    if (result == null)
                    {
                        result = dt;
                    }
                    else if (dt != null)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Values are copied by position into an array sized to the base
                            // table's columns, so columns are matched by order, not by name.
                            object[] ol = new object[result.Columns.Count];
                            dt.Rows[i].ItemArray.CopyTo(ol, 0);
                            result.Rows.Add(ol);
                        }
                    }
                }
            }
            else
            {
                result = Manager.GetRationData(currentListingId, ration);
            }

            return result;
        }

        /// <summary>
        /// Follows Parent links to the top and returns that node's text, or null for a null node.
        /// </summary>
        string GetRootNodeText(TreeNode node)
        {
            string text = null;
            while (node != null)
            {
                text = node.Text;
                node = node.Parent;
            }
            return text;
        }

        /// <summary>
        /// Returns null when nothing was double-clicked or when a root row is selected.
        /// </summary>
        public RationData GetFocusedData()
        {
            TreeListNode node = selectedNode;

            if (node == null)
            { 
                return null; 
            }

            if (node.Level != 0) //大小式条目
            {    
                // Child rows carry a _rationCode value. It is looked up through the provider, and
                // the first match is returned; a null or empty list gives null.
                var cell = node.DataAs<DataRow>()["_rationCode"].ToString();
                List<RationData> list = documentWorkspace.DataProvider.GetRationByBhBm(cell, true);
                if (list == null) return null;
                else if (list.Count > 0)
                {
                    return list[0];
                }
            }

            return null;
        }       
       
        /// <summary>
        /// Refresh only appends nodes, so this is how the tree is emptied.
        /// </summary>
        public void Clear()
        {           
            this.RationTreeList.Nodes.Clear();
        }

        void RationTreeList_DoubleClick(object sender, EventArgs e)
        {
            // Recorded before the popup closes, so GetFocusedData reflects this node afterwards.
            this.selectedNode = this.RationTreeList.FocusedNode;         
            // Closes the popup only when the control is hosted in a PopupContainerControl;
            // otherwise it only records the selection.
            PopupContainerControl owner = this.Parent as PopupContainerControl;
            if (owner != null)
            {
                owner.OwnerEdit.ClosePopup();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
