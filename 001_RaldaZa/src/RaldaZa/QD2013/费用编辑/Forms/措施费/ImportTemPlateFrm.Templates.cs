/*
 * Fills the template tree from two sources and renumbers fee items. LoadTemplates adds one root
 * node per XML element and one per file in a folder, each tagged with a CsXmTemPlate that holds
 * either the element's attributes or the file path and its loaded FyTable. UpdateTotal picks a new
 * code for an item, records the old-to-new pair in stdSelFyTsjDic, then calls UpdateChildCodes,
 * which recursively replaces the leading segment of each descendant's code and rebuilds the item's
 * expression. ProjectRebarDeleteRow separately rewrites an item's Expression from the pairs in
 * zjSelFyTsjDic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费
{
    public partial class ImportTemPlateFrm : Form
    {
        /// <summary>
        /// Nodes are appended to the root collection without clearing it first, so a second call
        /// adds every template again.
        /// </summary>
        private void LoadTemplates()
        {
            string xmlPath = Path.Combine(Application.StartupPath, "");

            // The XML part is optional: with no file, only the folder templates are listed.
            if (File.Exists(xmlPath))
            {
                // Two levels are walked, groups and then their elements, but the groups themselves
                // get no node, so the tree stays flat.
                foreach (XElement group in XDocument.Load(xmlPath).Elements("").ToList())
                {
                    foreach (XElement element in group.Elements("").ToList())
                    {
                        // XML templates carry only descriptive attributes and a template file
                        // name; unlike folder templates, no FyTable is loaded here.
                        CsXmTemPlate template = new CsXmTemPlate();
                        template.Name = element.AttribAsString("");
                        template.ResourceId = element.AttribAsString("");
                        template.Specialty = element.AttribAsString("");
                        template.Remark = element.AttribAsString("");
                        template.TemplateFile = element.AttribAsString("");

                        TreeNode node = new TreeNode();
                        node.Text = template.Name;
                        node.Tag = template;
                        treeViewOpenTemplates.Nodes.Add(node);
                    }
                }
            }

            string folder = Path.Combine(Application.StartupPath, "");

            // A missing folder ends the method here, after any XML templates have already been
            // added.
            if (!Directory.Exists(folder))
            {
                return;
            }

            // Directory.GetFiles returns paths in no guaranteed order, so node order and the final
            // selection follow the file system.
            string[] files = Directory.GetFiles(folder);

            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];

                CsXmTemPlate template = new CsXmTemPlate();
                template.Name = Path.GetFileNameWithoutExtension(file);
                template.ImportPath = file;

                // Each file is parsed at once by FyTable.Load, so an unreadable file stops the
                // loop and later files are not listed.
                RaldaZa.QD2013.Model.FyTable table = new RaldaZa.QD2013.Model.FyTable();
                table.Load(file);
                template.ImportFyTable = table;

                TreeNode node = new TreeNode();
                node.Text = template.Name;
                node.Tag = template;
                treeViewOpenTemplates.Nodes.Add(node);
                // Selection moves on every pass, so the node for the last file returned ends up
                // selected.
                treeViewOpenTemplates.SelectedNode = node;
            }
        }

        private void FastEmptyTemplateDelete(object sender, EventArgs e)
        {
            // Removes the selected rows of the equipment tree list; it does not touch the template
            // tree.
            treeListEquipment.DeleteSelectedNodes();
        }

        /// <summary>
        /// Gives the item the first free number from 1 to 4999 among the codes in its own
        /// list. It records old code to new code so formulas can be rewritten later, then renumbers
        /// the item's subtree. If no number is free, the code becomes empty.
        /// </summary>
        private void UpdateTotal(RaldaZa.QD2013.Model.FyItem entity, string index)
        {
            try
            {
                RaldaZa.QD2013.Model.FyList model_9s = (entity.OwnerAsList()) as RaldaZa.QD2013.Model.FyList;
                RaldaZa.QD2013.Model.FyItem model_5s = entity.ReversalParent<RaldaZa.QD2013.Model.FyItem>(false);

                string text_4s = "";

                // Three cases: no index and no parent gives a bare number, no index with a parent
                // gives "parent.n", and a given index gives "index.n".
                if (String.IsNullOrEmpty(index))
                {
                    if (model_5s == null)
                    {
                        for (int i_3s = 1; i_3s < 5000; i_3s++)
                        {
                            bool exists_2s = false;

                            foreach (RaldaZa.QD2013.Model.FyItem model_1s in model_9s)
                            {
                                if (String.IsNullOrEmpty(model_1s.Code))
                                {
                                    continue;
                                }

                                // A number counts as taken when its digits appear anywhere in a
                                // trimmed code, not only as the whole code. With codes "2", "12"
                                // and "4", 1 and 2 are taken and 3 is chosen.
                                if (model_1s.Code.Trim().Contains(i_3s.ToString()))
                                {
                                    exists_2s = true;
                                    break;
                                }
                            }

                            if (!exists_2s)
                            {
                                text_4s = i_3s.ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i_3s = 1; i_3s < 5000; i_3s++)
                        {
                            bool exists_2s = false;

                            foreach (RaldaZa.QD2013.Model.FyItem model_1s in model_9s)
                            {
                                if (String.IsNullOrEmpty(model_1s.Code))
                                {
                                    continue;
                                }

                                // Example: parent code "2" with siblings "2.1" and "2.2" tests
                                // "2.1", "2.2", then "2.3", which is free and becomes the code.
                                if (model_1s.Code.Trim().Contains(String.Format("{0}.{1}", model_5s.Code, i_3s.ToString())))
                                {
                                    exists_2s = true;
                                    break;
                                }
                            }

                            if (!exists_2s)
                            {
                                // Index is always empty in this branch, so a parent without a code
                                // gives the item an empty code rather than ".n".
                                if (String.IsNullOrEmpty(index) && String.IsNullOrEmpty(model_5s.Code))
                                {
                                    text_4s = "";
                                    break;
                                }
                                text_4s = String.Format("{0}.{1}", model_5s.Code, i_3s.ToString());
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // This branch tests for "index.n" and assigns that same "index.n" code.
                    for (int i_3s = 1; i_3s < 5000; i_3s++)
                    {
                        bool exists_2s = false;

                        foreach (RaldaZa.QD2013.Model.FyItem model_1s in model_9s)
                        {
                            if (String.IsNullOrEmpty(model_1s.Code))
                            {
                                continue;
                            }

                            if (model_1s.Code.Trim().Contains(String.Format("{0}.{1}", index, i_3s.ToString())))
                            {
                                exists_2s = true;
                                break;
                            }
                        }

                        if (!exists_2s)
                        {
                            text_4s = String.Format("{0}.{1}", index, i_3s.ToString());
                            break;
                        }
                    }
                }

                // Only the first mapping for an old code is kept; a later renumbering of an item
                // with the same old code leaves the earlier entry unchanged.
                if (!this.stdSelFyTsjDic.ContainsKey(entity.Code))
                {
                    this.stdSelFyTsjDic.Add(entity.Code, text_4s);
                }

                // The new code is set before the children are renumbered, because UpdateChildCodes
                // reads item.Code when it rebuilds the expression.
                entity.Code = text_4s;

                if (entity.HasChildren)
                {
                    UpdateChildCodes(entity, text_4s);
                }
            }
            catch (Exception)
            {
            }
        }


        private void ProjectRebarDeleteRow(RaldaZa.QD2013.Model.FyItem item)
        {
            string s = "";

            if (item == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(item.ShowExpression))
            {
                return;
            }

            if (string.IsNullOrEmpty(item.FyType))
            {
                return;
            }

            // Only items whose FyType matches one of these listed values have their expressions
            // rewritten; any other type returns unchanged.
            if (!(item.FyType == ""
                || item.FyType == ""
                || item.FyType == ""
                || item.FyType == ""
                || item.FyType == ""))
            {
                return;
            }

            foreach (KeyValuePair<string, string> pair in zjSelFyTsjDic)
            {
                string key = pair.Key;
                string[] strArray1 = item.ShowExpression.Split(new string[] { key }, StringSplitOptions.None);

                // The prefix is fixed from the first pair whose key split leaves non-empty leading
                // text. Example: key "K" and ShowExpression "XK+1" give the prefix "X".
                if (string.IsNullOrEmpty(s))
                {
                    s = strArray1[0];
                }

                string s1 = string.Format("{0}.{1}", s, pair.Value);

                // An expression already in "prefix.value" form is left alone, so running the
                // method twice does not add a second prefix.
                if (item.Expression == s1)
                {
                    continue;
                }

                if (item.Expression == pair.Value)
                {
                    // This runs only when Expression equals the value exactly, so Replace turns it
                    // into s1 as a whole, for example "3" into "X.3". Later pairs then compare
                    // against the changed expression.
                    item.Expression = item.Expression.Replace(pair.Value, s1);
                }
            }
        }


        private void OkButton_Click(object sender, EventArgs e)
        {
            // Forwards to the confirm handler, so both buttons take the same path.
            btnSure_Click(sender, e);
        }


        /// <summary>
        /// Recursion passes the same code down every level, so each descendant keeps all segments
        /// but the first. For example, with code "5", child "3.2" becomes "5.2" and grandchild
        /// "3.2.1" becomes "5.2.1".
        /// </summary>
        private void UpdateChildCodes(RaldaZa.QD2013.Model.FyItem item, string code)
        {
            if (item == null)
            {
                return;
            }

            GList<RaldaZa.QD2013.Model.FyItem> children = item.Children;

            if (children.Count == 0)
            {
                return;
            }

            string[] parts;

            foreach (RaldaZa.QD2013.Model.FyItem child in children)
            {
                string newCode = "";
                parts = child.Code.Split(new string[] { "." }, StringSplitOptions.None);
                parts[0] = code;

                for (int i = 0; i < parts.Length; i++)
                {
                    newCode = newCode + parts[i] + ".";
                }

                // Rejoining appends a dot after every segment, so the last character is cut to
                // drop the trailing dot.
                child.Code = newCode.Substring(0, newCode.Length - 1);

                if (child.HasChildren)
                {
                    UpdateChildCodes(child, code);
                }
            }

            string formula = "";
            // The expression is split into terms, and each term is rebuilt from its first two
            // dot-separated segments, with the first replaced by the item's new code.
            parts = item.Expression.Split(new string[] { "" }, StringSplitOptions.None);

            for (int i = 0; i < parts.Length; i++)
            {
                string[] segments = parts[i].Split(new string[] { "." }, StringSplitOptions.None);
                segments[0] = string.Concat("", item.Code);
                // A term without a dot has no second segment, so indexing throws; any segments
                // after the second are dropped from the rebuilt term.
                string term = segments[0] + "." + segments[1];
                formula = formula + term + "";
            }

            if (formula.Length > 0)
            {
                // The last character is removed, which is the separator appended after the final
                // term.
                item.Expression = formula.Substring(0, formula.Length - 1);
            }
        }
    }
}
