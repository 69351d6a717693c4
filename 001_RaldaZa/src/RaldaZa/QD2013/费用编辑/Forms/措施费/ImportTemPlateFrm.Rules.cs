using RaldaZa.Framework.Core;
using RaldaZa.Framework.Helper;
using RaldaZa.QD2013.DAL;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费
{
    public partial class ImportTemPlateFrm : Form
    {
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件|*.xls;*.xlsx";

            string fileName = "";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileName = ofd.FileName;
                this.txtFile.Text = fileName;

                // The tree node is added and selected before the file is parsed, so it shows up
                // even if parsing later throws.
                var tmps = new CsXmTemPlate();
                tmps.Name = Path.GetFileNameWithoutExtension(fileName);
                tmps.ImportPath = fileName;

                var tn = new TreeNode();
                tn.Text = tmps.Name;
                tn.Tag = tmps;

                this.treeViewOpenTemplates.Nodes.Add(tn);
                this.treeViewOpenTemplates.SelectedNode = tn;

                var fy = new RaldaZa.QD2013.Model.FyTable();
                string tmpXml = SaveTemplate(fileName, fy);

                tmps.ImportFyTable = fy;

                // The XML is parsed back into an XDocument and bound to the tree list, which is
                // then refreshed to show the imported rows.
                XDocument xdoc = XDocument.Parse(tmpXml);
                this.importedTemplateXml = xdoc;
                this.treeListEquipment.RefreshDataSource();

                MessageBox.Show("导入完成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.treeViewOpenTemplates.Refresh();
            }
        }
        /// <summary>
        /// Returns the serialized template even when the file fails to load, so the caller still
        /// gets XML, just without a cost-template list.
        /// </summary>
        private string SaveTemplate(string fileName, FyTable fyTable)
        {
            var xml = new Template();
            if (fyTable.Load(fileName))
            {
                xml.CostTemplates = new CostTemplates();
                xml.CostTemplates.CostTemplate = new List<CostTemplate>();
                xml.CostTemplates.Name = "标准表";

                // The delegate is declared before it is assigned so that the lambda could call
                // itself.
                Action<List<FyItem>, List<CostTemplate>> action = null;
                action = (data, templates) => LoadRule(data, templates);
                action(fyTable.FyItems.ToList(), xml.CostTemplates.CostTemplate);
            }

            return XmlSerialize.SerializeXML(xml);
        }
        /// <summary>
        /// Matches rows to the standard table by name (MC) and maps each row code (FYDM) to the
        /// standard code. It then rewrites the summary row's formula in standard codes and appends
        /// a total row to the standard table.
        /// </summary>
        private void LoadRule(FyTable fyTable, FyTable bzkTables)
        {
            RefreshFyTable(fyTable);
            var zb = fyTable.FyItems.FirstOrDefault(c => c.IsHjx);
            fyTable.FyItems.ForEach(item =>
            {
                var bzk = bzkTables.FyItems.FirstOrDefault(c => c.MC == item.MC);
                if (bzk != null)
                {
                    stdSelFyTsjDic[item.BL] = bzk.BL;
                }
            });
            if (zb == null)
                return;
            if (string.IsNullOrEmpty(zb.Expression))
                return;

            // Each "+" term is translated on its own. With A→01 and B→02, "@A+@B" becomes
            // "@01+@02".
            var str = zb.Expression.Split(new string[] { "+" }, StringSplitOptions.None);
            var sb = "";
            for (int index = 0; index < str.Length; index++)
            {
                var s = str[index];
                string mc = "";
                if (s.Contains("*"))
                {
                    // In a term with "*", the whole text before the "*" is the lookup key, leading
                    // character included. Only the first factor is kept after it.
                    var parts = s.Split(new string[] { "*" }, StringSplitOptions.None);
                    stdSelFyTsjDic.TryGetValue(parts[0], out mc);
                    parts[0] = "@" + mc;
                    var term = parts[0] + "*" + parts[1];
                    sb = sb + term + "+";
                }
                else
                {
                    // A plain term drops its first character (the "@") before the lookup. An
                    // unmapped code leaves an empty term between the "+" signs.
                    var code = s.Substring(1, s.Length - 1);
                    stdSelFyTsjDic.TryGetValue(code, out mc);
                    if (!string.IsNullOrEmpty(mc))
                    {
                        mc = "@" + mc;
                    }
                    sb = sb + mc + "+";
                }
            }
            // Removes the trailing "+" left by the loop.
            zb.Expression = sb.Substring(0, sb.Length - 1);

            var total = bzkTables.FyItems.Add();
            var rows = bzkTables.FyItems.Where(c => c.IsHjx == false);
            int count = 0;
            foreach (var row in rows)
            {
                count++;
                total.Expression = total.Expression + "@" + row.BL + "+";
                row.MC = row.MC + count;
            }
            total.Expression = total.Expression.Substring(0, total.Expression.Length - 1);
            total.MC = "合计";
            var list = rows.FirstOrDefault().OwnerAsList() as FyList;
            // BH (the row number) is the list count taken after the total row was added.
            total.BH = list.Count.ToString();
            total.BL = "HJ";
            total.IsHjx = false;
        }
#if SECOND_COPY // the other version of ApplyRules (rules over FyItem rows); built: ImportTemPlateFrm.Calls.cs, over the dan closure
        /// <summary>
        /// Walks the checked tree nodes. An unchecked node is skipped together with its whole
        /// subtree.
        /// </summary>
        private void ApplyRules()
        {
            Action<List<TreeListNode>, string> action = null;
            action = (tns, met) =>
            {
                foreach (var t in tns)
                {
                    TreeListNode tn = t as TreeListNode;
                    if (tn.Checked == false)
                        continue;
                    var row = tn.Tag as FyItem;
                    string value_ = stdSelFyTsjDic.ContainsKey(row.BL) ? stdSelFyTsjDic[row.BL] : "";
                    var value = FormulaHelper.GetCellRule_For_Download(value_);

                    var sb = new StringBuilder();
                    if (!string.IsNullOrEmpty(value))
                    {
                        // The rule is rebuilt from comma-separated parts. The first part loses its
                        // wrapper and is quoted if it starts with "@". The second becomes 0 or the
                        // row's sum call, the middle parts are copied, and the last is dropped.
                        // With LSH 7, "PVAND(MapCalc(@X,a,b,c))" becomes
                        // "PVAND(MapCalc('@X',sum7(0,0),b))".
                        var s = value.Split(',');
                        var mapCalc = s[0].Replace("PVAND(MapCalc(", "").Replace("))", "");

                        sb.Append("PVAND(MapCalc(");
                        if (mapCalc.StartsWith("@"))
                        {
                            sb.Append("'" + mapCalc + "'");
                        }
                        else
                        {
                            sb.Append(mapCalc);
                        }
                        sb.Append(",");
                        if (row.COLTALCE.ToUpper() == "FALSE")
                        {
                            sb.Append("0");
                        }
                        else
                        {
                            sb.Append("sum" + row.LSH + "(0,0)");
                        }
                        for (var n = 2; n < s.Length - 1; n++)
                        {
                            sb.Append(",");
                            sb.Append(s[n]);
                        }
                        sb.Append("))");

                        action(tn.Nodes.ToList(), sb.ToString());
                    }
                    else
                    {
                        action(tn.Nodes.ToList(), HelperTool.GetChinaValue(row.YJCECE));
                    }
                }
            };
            // The root call passes "1" or "0" depending on the checkbox.
            if (toolStripCheckBox1.AsControl.Checked)
            {
                action(treeListEquipment.Nodes.ToList(), "1");
            }
            else
            {
                action(treeListEquipment.Nodes.ToList(), "0");
            }
            treeListEquipment.Refresh();
        }
#endif
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
