/*
 * Imports checked contract data and assigns each imported item its default accounting groups. The
 * import button first requires a selected category with groups and a checked row in tlRations,
 * then runs RedoGrHs through the workspace runner and calls Auto afterwards. Auto writes each
 * checked item's DefaultCgHsGroup back into DefaultCgHsGroupNames as "Name-Group" pairs joined by
 * commas. CreateXmItemCgHsGroup later parses that same format, so the two methods must keep it in
 * step. The remaining handlers commit tree-list edits and refill the combo items when focus
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2 : Form
    {
        /// <summary>
        /// Maps each selected top-level tlCategory node's MC to its HsGroupList and skips nodes
        /// whose list is null; a second selected node with the same MC makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, List<CgHsGroup>> GetAllChecked()
        {
            var list = new Dictionary<string, List<CgHsGroup>>();
            foreach (TreeListNode node in tlCategory.Nodes)
            {              
                if ((node.Tag as XgFyItem).Selected)
                {
                    List<CgHsGroup> hsGroups = (node.Tag as XgFyItem).HsGroupList;
                    if (hsGroups != null) 
                    {
                        list.Add((node.Tag as XgFyItem).MC,hsGroups);
                    
                    }
                
                }
            }
            return list;
        }

        //导入后，在新添加的项目节点调整为相应的核算办法名称的核算条件
        private XmItemCgHsGroup CreateXmItemCgHsGroup(XmItem deItem, List<CgHsGroup> hsGroups)
        {
            // With no groups, only DeItem is set, and the selected and default lists stay at their
            // initializer values.
            if (hsGroups == null)
            {
                return new XmItemCgHsGroup { DeItem = deItem };
            }
            var xmItemCgHsGroup = new XmItemCgHsGroup();
            xmItemCgHsGroup.DeItem = deItem;
            xmItemCgHsGroup.CgHsItems = hsGroups;
            var selectedHsGroup = GetSelectedNames();
            // A non-empty DefaultCgHsGroupNames takes precedence over matching on BHBM.
            if (deItem.DefaultCgHsGroupNames.IsNotNullOrEmpty())
            {
                //优先根据此项目默认核算办法来处理
                List<CgHsGroup> defalutCgHsList = new List<CgHsGroup>();
                List<CgHsGroup> checkedCgHsList = new List<CgHsGroup>();
                // Each comma entry is read as "Name-Group": "A-X,B-Y" matches the group whose Name
                // is A and Group is X, then B and Y. An entry without "-" matches nothing, and any
                // text after a second "-" is ignored.
                foreach (var name in deItem.DefaultCgHsGroupNames.Split(","))
                {
                    foreach (var cgHsGroup in hsGroups)
                    {
                        var strs = name.Split("-");
                        if (strs.Length > 1)
                        {
                            var newName = strs[0];
                            var group = strs[1];
                            if (cgHsGroup.Group == group && cgHsGroup.Name == newName)
                            {
                                defalutCgHsList.Add(cgHsGroup);
                                // Defaults are kept even when their name is not in the selected
                                // names, but only selected ones become SelectedCgHsGroup; an entry
                                // repeated in the string adds the same group twice.
                                if (selectedHsGroup.Count > 0 && selectedHsGroup.Contains(cgHsGroup.Name))
                                {
                                    checkedCgHsList.Add(cgHsGroup);
                                }
                            }
                        }
                    }
                }

                xmItemCgHsGroup.SelectedCgHsGroup = checkedCgHsList;
                xmItemCgHsGroup.DefaultCgHsGroup = defalutCgHsList;
            }
            else
            {
                //根据专业匹配规则
                List<CgHsGroup> specialityCgHsGroup = new List<CgHsGroup>();
                List<CgHsGroup> specialityCgHsGroup1 = new List<CgHsGroup>();
                List<CgHsGroup> itemMatchHSGroup = new List<CgHsGroup>();
                foreach (var hsGroup in hsGroups)
                {
                    itemMatchHSGroup.Add(hsGroup);
                    // A group qualifies only if it matches the item's BHBM and its Name is among
                    // the selected names. Both lists receive the same groups, so in either branch
                    // below Selected and Default hold equal contents.
                    if (hsGroup.IsMatch(deItem.BHBM) && selectedHsGroup.Contains(hsGroup.Name))
                    {
                        specialityCgHsGroup.Add(hsGroup);
                    }
                    if (hsGroup.IsMatch(deItem.BHBM) && selectedHsGroup != null && selectedHsGroup.Contains(hsGroup.Name))
                    {
                        specialityCgHsGroup1.Add(hsGroup);
                    }
                
                }
                // When nothing matches, both lists end up empty, and Auto will then leave
                // DefaultCgHsGroupNames null.
                if (specialityCgHsGroup1.Count == 0)//为0的话
                {
                    xmItemCgHsGroup.SelectedCgHsGroup = new List<CgHsGroup>();
                    xmItemCgHsGroup.DefaultCgHsGroup = specialityCgHsGroup1;

                }
                else
                {
                    xmItemCgHsGroup.SelectedCgHsGroup = specialityCgHsGroup1;
                    xmItemCgHsGroup.DefaultCgHsGroup = specialityCgHsGroup;    
                    }
                
            }
            return xmItemCgHsGroup;
        }


        /// <summary>
        /// Collects checked tlRations nodes whose data is a non-null XmItemCgHsGroup; the result
        /// drives Auto.
        /// </summary>
        private List<XmItemCgHsGroup> GetCheckedXmItemCgHsGroup()
        {
            var xmItemCheckedCgHsGroups = new List<XmItemCgHsGroup>();
            // Only checked nodes carrying an XmItemCgHsGroup are included.
            tlRations.Nodes.ForEach(node =>
            {         
                    var item = node.DataAs<XmItemCgHsGroup>();
                    //item匹配不到也不算
                    if (item != null && node.Checked)
                    {
                        xmItemCheckedCgHsGroups.Add(item);
                    }
               
            });
            return xmItemCheckedCgHsGroups;
        }

        private void btnJsonDataImport_Click(object sender, EventArgs e)
        {
            // Both guards only check top-level nodes: a selected category with a non-null group
            // list, and a checked first-level row in tlRations.
            if (GetAllChecked().Count == 0)
            {
                MessageBox.Show("请选择核算办法!");
                return;
            }
            if (tlRations.Nodes.FirstOrDefault(node => node.Checked) == null)
            {
                MessageBox.Show("请选择要导入的数据!");
                return;
            }

            var actionFunc = new Func<IDocumentWorkspace, HistoryMemento>(RedoGrHs);

            // RedoGrHs runs before Auto, and the success message is shown only after both have
            // run.
            _documentWorkspace.Runer.PerformAction(actionFunc, false);

            Auto();

            MessageBox.Show("合约数据导入成功!");
        }

        /// <summary>
        /// 自动匹配
        /// </summary>
        private void Auto()
        {
            var xmItemCheckedCgHsGroups = GetCheckedXmItemCgHsGroup();

            foreach (var xmItemCheckedCgHsGroup in xmItemCheckedCgHsGroups)
            {
                //清空后再加
                xmItemCheckedCgHsGroup.DeItem.DefaultCgHsGroupNames = null;

                foreach (var item in xmItemCheckedCgHsGroup.DefaultCgHsGroup)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    RaldaZa.QD2013.Model.XmItem it = (RaldaZa.QD2013.Model.XmItem)xmItemCheckedCgHsGroup.DeItem;
                    // Concat treats the null start as empty, so groups (A,X) and (B,Y) give
                    // "A-X,B-Y," before the trailing comma is trimmed.
                    it.DefaultCgHsGroupNames = string.Concat(it.DefaultCgHsGroupNames, item.Name, "-", item.Group, ",");
                }
                // With no non-null default groups the value stays null, so the null check avoids
                // calling EndsWith on null.
                if (xmItemCheckedCgHsGroup.DeItem.DefaultCgHsGroupNames != null && xmItemCheckedCgHsGroup.DeItem.DefaultCgHsGroupNames.EndsWith(","))
                {
                    xmItemCheckedCgHsGroup.DeItem.DefaultCgHsGroupNames = xmItemCheckedCgHsGroup.DeItem.DefaultCgHsGroupNames.TrimEnd(',');
                }
            }
        }

        private void tlRations_Action(object sender, EventArgs e)
        {
            AddSelectGroup(tlRations);
        }

        void btnTest_Click(object sender, EventArgs e)
        {
            
        }

        private void tlNr_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Refills LZdTsRE13Ni from the HsItems of the newly focused tlNr node, clearing it
            // first so entries from the previous node do not remain.
            LZdTsRE13Ni.Items.Clear();
            tlNr.FocusedNode.DataAs<CgHsGroup>().HsItems.ForEach(SetCompoBox);
        }

        private void tlNrPostEditor_Click(object sender, EventArgs e)
        {
            // Commits the value still held in the active tlNr editor to the node.
            tlNr.PostEditor();
        }

        private void LoadGroupItems()
        {
            ntaTszchje5.Items.Clear();
            List<CgHsGroup> hsGroups = null;
            var node = tlRations.FocusedNode;
            if (node != null)
            {
                var item = node.DataAs<XmItemCgHsGroup>();
                if (item != null && item.CgHsItems != null)
                {
                    // Keeps only the focused item's groups that pass IsHsGroupSelected; FindAll
                    // returns an empty list rather than null.
                    hsGroups = item.CgHsItems.FindAll(IsHsGroupSelected);
                }
            }
            // The combo stays empty only when there is no focused node, no item or no CgHsItems;
            // an empty filtered list still gets "全部".
            if (hsGroups == null)
            {
                return;
            }
            ntaTszchje5.Items.Add("全部");
            foreach (var hsGroup in hsGroups)
            {
                // Groups named "人材机" are left out, and repeated Group values are added once per
                // group.
                if (hsGroup.Group == "人材机")
                {
                    continue;
                }
                ntaTszchje5.Items.Add(hsGroup.Group);
            }
        }

        private void tlRations_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            LoadGroupItems();
        }

        private void tlRations_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            LoadGroupItems();
        }

        private void tlRations_Click(object sender, EventArgs e)
        {
            // Commits the pending cell edit so values such as node checks are current before they
            // are read.
            tlRations.PostEditor();
        }
    }
}
