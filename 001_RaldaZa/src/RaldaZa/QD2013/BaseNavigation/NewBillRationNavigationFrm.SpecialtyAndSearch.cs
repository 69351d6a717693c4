/*
 * Lists the available specialties in the combo box, builds the catalog tree for the chosen
 * specialty, and fills RationTree from the first catalog node, a keyword search or a
 * mouse-selected node. Committing a new combo choice sets SpecialtyName and calls InitData.
 * InitData creates a RationNavigationManager for that name and reads its catalog table.
 * LoadTreeNodeData turns the catalog rows into _TreeNodeDatas, and FillTreeNodes builds the tree
 * from that list. SearchRation uses the manager that InitData creates, so InitData must run before
 * any search.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model.DataCenter;
using DevExpress.XtraTreeList;
using System;
using RaldaZa.UIControl;
using RaldaZa.QD2013.TemplateCenter;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BaseNavigation
{
    /// <summary>
    /// 定额管理
    /// </summary>
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        #region variable

        /// <summary>
        /// Specialty name that is kept out of the combo box items in both passes of InitData.
        /// </summary>
        private const string ExcludedSpecialtyName = "UNREADABLE_EXCLUDED_SPECIALTY";

        #endregion variable
     

        /// <summary>
        /// 专业改变
        /// </summary>
        private void cbSpecialty_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // loadedSpecialtyName is set by InitData, so choosing the specialty that is already
            // loaded does not rebuild the tree or notify listeners.
            if (comboBoxEdit1.Text != loadedSpecialtyName)
            {
                // SpecialtyName must be set before InitData, which builds the manager from it;
                // listeners are told only after the reload has finished.
                SpecialtyName = comboBoxEdit1.Text;
                FzdexzItemDelib.DeLib = comboBoxEdit1.Text;
                this.InitData();
                OnChangeSpecialtyNameHandler(this, new EventArgs<string>(SpecialtyName));
            }
        }

        /// <summary>
        /// 初始化数据函数
        /// </summary>
        private void InitData()
        {
            // When keepSpecialtyList is true, the combo items stay as they are and only the
            // catalog and rations are reloaded.
            if (!keepSpecialtyList)
            {
                List<string> shownTypes = new List<string>();
                List<string> tblNames = new List<string>();
                var boqKeys = RaldaZa.QD2013.QDCommon.GcSpecialtyConfig.GetRations(false, null).ToArray();
                // Copy of boqKeys, used by the second pass below to append any key that the first
                // list lacks.
                string[] alreadyHasTypes = new string[boqKeys.Length];

                foreach (var keyItem in RaldaZa.QD2013.QDCommon.GcSpecialtyConfig.GetRations(false, null))
                {
                    // boqKeys comes from the same call as this loop, so every key matches and
                    // tblNames ends up with all of them except the excluded specialty.
                    if (!boqKeys.Contains(keyItem) || keyItem == ExcludedSpecialtyName)
                    {
                        continue;
                    }
                    tblNames.Add(keyItem);
                }

                tblNames.ForEach(name => shownTypes.Add(name));

                for (int i = 0; i < boqKeys.Length; i++)
                {
                    alreadyHasTypes[i] = boqKeys[i];
                }

                // Clearing first means a repeated InitData replaces the items instead of adding to
                // them.
                comboBoxEdit1.Properties.Items.Clear();
                comboBoxEdit1.Properties.Items.AddRange(shownTypes);

                foreach (string typeName in alreadyHasTypes)
                {
                    if (typeName == ExcludedSpecialtyName || shownTypes.Contains(typeName))
                    {
                        continue;
                    }
                    comboBoxEdit1.Properties.Items.Add(typeName);
                }
            }

            // Recorded here so the combo handler can tell whether a later choice differs from what
            // is loaded.
            loadedSpecialtyName = SpecialtyName;

            // Reset before loading, so a null catalog from the manager leaves an empty tree and an
            // empty _TreeNodeDatas.
            rationCatalogTable = null;
            rationDataTable = null;

            treeView1.Nodes.Clear();

            specialtyRationManager = new RationNavigationManager(this.SpecialtyName);

            rationCatalogTable = specialtyRationManager.GetRationCatalog();

            // Must come before FillTreeNodes, which reads only _TreeNodeDatas and not the
            // DataTable.
            this.LoadTreeNodeData();

            if (rationCatalogTable != null && rationCatalogTable.Rows.Count > 0)
            {
                try
                {

                    // Suspends redrawing during the recursive fill; the finally block still calls
                    // EndUpdate if the fill throws.
                    treeView1.BeginUpdate();
                    // An empty parent id selects the root rows, whose ParentID is null or empty.
                    FillTreeNodes(treeView1.Nodes, "");
                }
                finally
                {
                    treeView1.EndUpdate();
                }

                if (treeView1.Nodes.Count > 0)
                {
                    treeView1.Nodes[0].ExpandAll();
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.Focus();

                    // The first node's rations are loaded here because setting SelectedNode from
                    // code does not count as a mouse action, and TreeView_AfterSelect ignores it.
                    // Its Tag holds the catalog ID string.
                    rationDataTable = specialtyRationManager.GetRationData(treeView1.Nodes[0].Tag.ToString());

                    RationTree.Nodes.Clear();
                    foreach (DataRow dr in rationDataTable.Rows)
                    {
                        RationTree.AppendObject(null, dr);
                    }
                    if (RationTree.Nodes.Count > 0)
                    {
                        RationTree.Nodes[0].Expanded = true;
                    }
                }
            }

            // Writes the loaded name back into the combo text after the items may have been
            // rebuilt.
            if (!string.IsNullOrEmpty(SpecialtyName))
            {
                comboBoxEdit1.Text = SpecialtyName;
            }

        }

        /// <summary>
        /// 设置树形
        /// </summary>
        private void LoadTreeNodeData()
        {
            // Cleared first so that a reload for another specialty does not keep nodes from the
            // previous one.
            _TreeNodeDatas.Clear();
            if (rationCatalogTable == null)
            {
                return;
            }
            for (int i = 0; i < rationCatalogTable.Rows.Count; i++)
            {
                TreeNodeData rationTreeViewNodeData = new TreeNodeData();
                // For a DBNull value, ToString gives an empty string. For example, a row whose
                // ParentId is DBNull gets ParentID "" and becomes a root in FillTreeNodes.
                rationTreeViewNodeData.ID = rationCatalogTable.Rows[i]["ID"].ToString();
                rationTreeViewNodeData.Name = rationCatalogTable.Rows[i]["name"].ToString();
                rationTreeViewNodeData.ParentID = rationCatalogTable.Rows[i]["ParentId"].ToString();
                // Condition repeats the ID; FillTreeNodes stores it in the node Tag, which
                // InitData and SearchRation pass to GetRationData.
                rationTreeViewNodeData.Condition = rationCatalogTable.Rows[i]["ID"].ToString();

                this._TreeNodeDatas.Add(rationTreeViewNodeData);
            }
        }

        /// <summary>
        /// 搜索定额
        /// </summary>
        private void SearchRation(object sender, EventArgs e)
        {
            // KeyWord_Enter and KeyWord_Leave switch this off while they swap the placeholder
            // text, so those edits made from code are ignored here.
            if (!keywordSearchEnabled)
            {
                return;
            }

            DataTable dt = new DataTable();

            var key = textBox1.Text;
            Action<DataTable> action = null;

            RationTree.Nodes.Clear();

            action = new Action<DataTable>(this.FillRationTree);

            // A non-empty keyword searches the whole specialty and ignores the tree selection; an
            // empty one falls back to the selected catalog node.
            if (!string.IsNullOrEmpty(key))
            {
                dt = specialtyRationManager.GetRationDataLikeKey(key);
                action(dt);
                return;
            }

            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Tag == null)
            {
                return;
            }

            string itemNum = "";
            // The Tag may be a DataRow or a string; nodes built by FillTreeNodes carry the
            // Condition string.
            if (treeView1.SelectedNode.Tag is DataRow)
            {
                itemNum = (treeView1.SelectedNode.Tag as DataRow)["ID"].ToString();
            }
            else
            {
                itemNum = treeView1.SelectedNode.Tag.ToString();
            }

            dt = specialtyRationManager.GetRationData(itemNum);
            action(dt);
        }

        /// <summary>
        /// 输入框获取焦点
        /// </summary>
        private void KeyWord_Enter(object sender, EventArgs e)
        {
            keywordSearchEnabled = false;
            // Clears the box only when it still holds the exact placeholder, so text the user
            // typed stays.
            if (textBox1.Text == "输入关键词搜索")
            {
                textBox1.Text = "";
            }
            keywordSearchEnabled = true;
        }

        /// <summary>
        ///  输入框失去焦点
        /// </summary>
        private void KeyWord_Leave(object sender, EventArgs e)
        {
            keywordSearchEnabled = false;
            // Puts the placeholder back only when the user left the box empty.
            if (textBox1.Text == "")
            {
                textBox1.Text = "输入关键词搜索";
            }
            keywordSearchEnabled = true;
        }

        #region  树的实现

        /// <summary>
        /// 定额树加载
        /// </summary>
        private void FillTreeNodes(TreeNodeCollection children, string parentId)
        {
            IEnumerable<TreeNodeData> childList;
            // Recursive: rows A (ParentId empty) and B (ParentId = A's ID) give root A with child
            // B, because each added node's Name is passed as the next parent id.
            if (string.IsNullOrEmpty(parentId))
            {
                childList = _TreeNodeDatas.Where(c => string.IsNullOrEmpty(c.ParentID));
            }
            else
            {
                childList = _TreeNodeDatas.Where(c => c.ParentID == parentId);
            }
            foreach (var child in childList)
            {
                TreeNode node = new TreeNode();
                node.Text = child.Name;
                node.Name = child.ID;
                node.Tag = child.Condition;
                children.Add(node);
                this.FillTreeNodes(node.Nodes, node.Name.ToString());
            }
        }
        /// <summary>
        /// 统一改变专业名称
        /// </summary>
        private void ChangeSpecialtyName(object sender, EventArgs<string> e)
        {
            // When there is no Workspace, the change is not passed on.
            if (Workspace != null)
            {
                Workspace.SpecialtyNameChange(e.Data);
            }
        }

        /// <summary>
        /// 树形控件的结点选中
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            // Only mouse selections load rations; selections made from code or with the keyboard
            // do not.
            if (e.Action == TreeViewAction.ByMouse)
            {
                this.GetSubRationData(treeView.SelectedNode);
            }
        }

        #endregion  树的实现


    }
}
