using System;
using System.Windows.Forms;
using System.Xml;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 加载逻辑
        /// </summary>
        /// <param name="baseDB"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="tvNodesList"></param>
        public static void LoadLogic(DataProcess.OleDBHelper baseDB, XmlDocument xmlDoc, TreeView tvNodesList)
        {
            if (id == -1)
            {
                return;
            }

            string sql = string.Format(@"
                    select * from ListDesignerFiles where id={0}", id);

            var rs = baseDB.QueryDS(sql.ToString(), "tableName");

            TreeNode lastFrozenNode = null;

            if (rs.Tables["tableName"].Rows.Count > 0)
            {
                string strXml = rs.Tables["tableName"].Rows[0]["content"].ToString();

                xmlDoc.LoadXml(strXml);

                XmlNode layoutNode = xmlDoc.SelectSingleNode("LayoutDesigner");

                tvNodesList.Nodes.Clear();

                tvNodesList.Nodes.Add(layoutNode.Attributes["FilePath"].Value);

                TreeNode rootNode = tvNodesList.Nodes[0];

                Action<TreeNodeCollection, XmlNodeList> loadFromXml = null;

                loadFromXml = delegate(TreeNodeCollection tvNodes, XmlNodeList xmlNodes)
                {
                    for (int i = 0; i < xmlNodes.Count; i++)
                    {
                        XmlNode n = (XmlNode)xmlNodes[i];

                        QDMeta.ActionRow ar = new QDMeta.ActionRow()
                        {
                            ColumnName = n.ReadString("ColumnName", ""),
                            FieldName = n.ReadString("FieldName", ""),
                            SQL = n.ReadString("SQL", ""),
                            CustomizationCaption = n.ReadString("CustomizationCaption", ""),
                            Width = n.ReadInt("Width", 0),
                            Alignment = n.ReadString("Alignment", RaldaZa.ALV2.Util.ALV2StringHelper.defaultAlign),
                            PreDefineType = n.ReadString("PreDefineType", RaldaZa.ALV2.Util.ALV2StringHelper.defaultAlign),
                            Precision = n.ReadInt("Precision", -1),
                            IsVisible = n.ReadBool("IsVisible", false),
                            AllowEdit = n.ReadBool("AllowEdit", true),
                            IsExpanded = n.ReadBool("IsExpanded", false),
                            EditorName = n.ReadString("EditorName", ""),
                            EditorType = n.ReadString("EditorType", "None"),
                            EditorParameters = n.ReadString("EditorParameters", ""),
                            PrecisionName = n.ReadString("PrecisionName", ""),
                        };

                        TreeNode childNode = (TreeNode)tvNodes.Add(ar.GetCaption());

                        childNode.Tag = ar;

                        childNode.Checked = ar.IsVisible;

                        if (childNode.Level == 0 && n.ReadBool("IsExpanded", false))
                        {
                            lastFrozenNode = childNode;
                        }

                        if (n.ChildNodes.Count > 0)
                        {
                            loadFromXml(childNode.Nodes, n.ChildNodes);
                        }

                        if (ar.IsExpanded && childNode.Nodes.Count > 0)
                        {
                            childNode.Expand();
                        }
                    }
                };

                loadFromXml(tvNodesList.Nodes[0].Nodes, layoutNode.ChildNodes);

                tvNodesList.ExpandAll();

                if (lastFrozenNode != null)
                {
                    lastFrozenNode.Expand();
                }
            }
        }

        private static void FillStringSource()
        {
            Func<string, TreeNodeCollection, bool> find = null;

            find = delegate(string caption, TreeNodeCollection nodes)
            {
                bool result = false;

                foreach (TreeNode node in nodes)
                {
                    if (node.Text == caption)
                    {
                        result = true;
                    }
                    else if (find(caption, node.Nodes))
                    {
                        result = true;
                    }

                    if (result)
                    {
                        break;
                    }
                }
                return result;
            };
        }

        /// <summary>
        /// 将最后一个冻结列之前的列全部设为冻结
        /// </summary>
        /// <param name="nodes"></param>
        private static void FreezePrecedingColumns(TreeNodeCollection nodes)
        {
            bool found = false;

            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                QDMeta.ActionRow ar = nodes[i].Tag as QDMeta.ActionRow;

                if (ar != null)
                {
                    if (found)
                    {
                        ar.IsFrozen = true;
                    }
                    else if (ar.IsFrozen)
                    {
                        found = true;
                    }
                }
            }
        }
    }
}
