/*
 * Builds the two-tab options dialog used before an export. The export tab lists summary rows
 * (TbInfomation) made from GcgkItems and the paths in _PathXml. The interface tab shows the
 * document's catalog tree, where codes (Bm) are edited. Both tree lists share
 * DoGetNodeValue/DoSetNodeValue for reading and writing cells: edits to export rows are written
 * back into the document's Gcgk list, and edits to codes go into each GcCatalog. btnOk_Click
 * checks both tabs and sets DialogResult.OK only when every required value and code is filled in.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace RaldaZa.QD2013.QDBusiness.Forms
{
    public partial class 重庆导则导出选项 : Form
    {
        /// <summary>
        /// Static, so the path file is loaded once when the type is first used, with the province
        /// current at that moment, and every instance shares it. GetGcgkItemName reads it to map a
        /// row caption to a Gcgk path.
        /// </summary>
        private static readonly XElement _PathXml = XElementEx.Load(RaldaZa.QD2013.QDCommon.QdPath.GetProvinceConfigFile(RaldaZa.QD2013.QDCommon.AppSetting.CurProvince,"tzd\\Path.xml"));

        private Document ActiveDoc { get; set; }

        public Dictionary<string, GcgkItem> GcgkItems { get; set; }

        public List<TbInfomation> TbInfos { get; set; }

        private IDocumentWorkspace _Workspace;

        /// <summary>
        /// kind must be non-null because Contains is called on it. gcgkItems is only used when kind
        /// contains "Tzd".
        /// </summary>
        public 重庆导则导出选项(IDocumentWorkspace workspace, Document doc, string kind, Dictionary<string, GcgkItem> gcgkItems = null)
        {
            InitializeComponent();
            _Workspace = workspace;
            ActiveDoc = doc;
            if (kind.Contains(("Tzd")))
            {
                GcgkItems = gcgkItems;
                CreateTb();
                // The export layout hides lblNote and lets the tab control grow over its space;
                // tabControl_SelectedIndexChanged switches back and forth with the same values.
                this.tabControl.Height = 404;
                this.lblNote.Visible = false;
                this.lblLocation.Text = "导出位置";
                this.Text = "导则导出选项";
            }
            else
            {
                // Setting Parent to null takes the export tab out of the tab control, leaving only
                // the interface tab; tlExport then has no rows, so btnOk_Click checks only codes.
                this.tpExport.Parent = null;
                this.Text = "数据接口选项";
            }
            AddTabPageInit();
        }

        //生成导出选项
        private void CreateTb() {
            List<TbInfomation> infos = AddGccjHszctzmwToTabInfos();
            // The value callbacks are detached while rows are appended and attached only after, so
            // they start working once every row exists.
            tlExport.OnGetNodeValue = null;
            tlExport.OnSetNodeValue = null;
            foreach (TbInfomation tb in infos) {
                tlExport.AppendObject(null, tb);
            }
            tlExport.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(DoGetNodeValue);
            tlExport.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(DoSetNodeValue);
        }

        /// <summary>
        /// Returns the Gcgk path for a caption, or null if any step is missing. The contract price
        /// caption maps directly to "gccj". Otherwise the Name attribute of the first Element child
        /// picks a group element, and the Path of its first Gcgk child whose Mc equals the caption
        /// is returned. Example: Name="A" selects &lt;A&gt;, and &lt;Gcgk Mc="承包人" Path="P"/&gt;
        /// inside it yields "P" for "承包人".
        /// </summary>
        private string GetGcgkItemName(string a)
        {
            var mc = a;
            if (mc == "合同造价（元）") return "gccj";
            var element = _PathXml.XPathSelectElement("Element");
            if (element == null) return null;
            var name = element.AttribAsString("Name");
            if (string.IsNullOrEmpty(name)) return null;
            var group = _PathXml.XPathSelectElement(string.Format("{0}", name));
            if (group == null) return null;
            var node = group.Elements("Gcgk").FirstOrDefault(p => p.AttribAsString("Mc") == mc);
            if (node == null) return null;
            return node.AttribAsString("Path");
        }

        /// <summary>
        /// Rebuilds TbInfos on each call; the order of the adds is the order of the rows in
        /// tlExport. The first three rows come from the one contract price item, and all three
        /// carry Bl "gccj".
        /// </summary>
        private List<TbInfomation> AddGccjHszctzmwToTabInfos()
        {
            TbInfos = new List<TbInfomation>();

            var Mc = "合同造价（元）";

            var hszjmw = GetGccjHszctzmwItem(Mc);
            double outTemp;
            // If TryParse fails, outTemp is left at 0, so the row shows "0". Example: "125000"
            // becomes 12.5.
            if (double.TryParse(hszjmw.Value, out outTemp)) {
                outTemp = outTemp / 10000;
            }
            decimal amount;
            // amount stays 0 when the text is null or not numeric.
            decimal.TryParse(hszjmw.Value, out amount);
            TbInfos.Add(new TbInfomation()
                {
                    Mc = string.Format("单位工程项目分部{0}万元)", Mc),
                    Bl = "gccj",
                    Value = outTemp.ToString(),
                }
            );
            
            TbInfos.Add(new TbInfomation()
                {
                    Mc = string.Format("单位工程项目分部{0}大写)", Mc),
                    Bl = "gccj",
                    Value = hszjmw.Value == null ? "" : hszjmw.Value,
                }
            );

            TbInfos.Add(new TbInfomation()
                {
                    Mc = string.Format("单位工程项目分部{0}小写)", hszjmw.Mc),
                    Bl = "gccj",
                    Value = amount.ToCmycurD(),
                }
            );

            TbInfos.Add(GetGccjHszctzmwItem("发包人"));
            TbInfos.Add(GetGccjHszctzmwItem("承包人"));
            TbInfos.Add(GetGccjHszctzmwItem("编制人"));
            TbInfos.Add(GetGccjHszctzmwItem("审核人"));
            TbInfos.Add(GetGccjHszctzmwItem("编制时间"));

            TbInfos.Add(GetGccjHszctzmwItem("子目数"));
            TbInfos.Add(GetGccjHszctzmwItem("清单数"));
            TbInfos.Add(GetGccjHszctzmwItem("工料机数"));

            TbInfos.Add(GetGccjHszctzmwItem("建设单位"));
            TbInfos.Add(GetGccjHszctzmwItem("编制单位"));    

            return TbInfos;
        }

        /// <summary>
        /// Has three outcomes. With no path, only Mc is set, so Bl stays empty and DoSetNodeValue
        /// keeps later edits on the row alone. With a path that is found in GcgkItems, Bl is the
        /// item's Name and Value is its text, with null turned into "". With a path that is not
        /// found, Bl is the path and Value is left unset, so btnOk_Click will ask for it.
        /// </summary>
        private TbInfomation GetGccjHszctzmwItem(string a)
        {
            var path = GetGcgkItemName(a);
            GcgkItem item = null;
            //如果路径不是 空的
            if (!string.IsNullOrEmpty(path))
            {
                item = GetGcgkItemValue(path);
            }
            else if (string.IsNullOrEmpty(path) && item == null) {
                TbInfomation info = new TbInfomation();
                info.Mc =a ;
                return info;
            }
            if (item != null)
            {
                TbInfomation info = new TbInfomation();
                info.Mc = a;
                info.Bl = item.Name;
                info.Value = (item.Value==null?"" :item.Value) ;

                return info;
            }
            TbInfomation temp = new TbInfomation();
            temp.Mc = a;
            temp.Bl = path;
            return temp;
        }

        /// <summary>
        /// The key is lowercased before lookup, so GcgkItems must be keyed in lower case. A path
        /// "GCCJ" finds the key "gccj". A null dictionary or an empty path gives null.
        /// </summary>
        private GcgkItem GetGcgkItemValue(string a) {
            if (!string.IsNullOrEmpty(a))
            {
                if (GcgkItems != null && GcgkItems .ContainsKey((a.ToLower())))
                {
                    return GcgkItems[((a).ToLower())];
                }
            }
            return null;
        }

        //单位工程表
        private void AddTabPageInit() {
            if (ActiveDoc != null)
            {
                tlUnit.BeginUnboundLoad();
                tlUnit.OnGetNodeValue = null;
                tlUnit.OnSetNodeValue = null;
                Action<DevExpress.XtraTreeList.Nodes.TreeListNode, IGcCatalogList> act = null;
                act = (treeListNode, catalogs) =>
                {
                    foreach (GcCatalog c in catalogs)
                    {
                        //每个组合生成一行
                        DevExpress.XtraTreeList.Nodes.TreeListNode na = tlUnit.AppendObject(treeListNode, c);
                        //当树形结构 到单位一级的时候
                        if (c.GetElementType() != ElementType.Dw)
                        {
                            var items = c.GetCatalogs();
                            if (items != null && items.Count > 0)
                            {
                                act(na, items);
                            }
                        }
                    }
                };
                var node = tlUnit.AppendObject(null, ActiveDoc);
                act(node, ActiveDoc.Catalogs);
                node.ExpandAll();
                tlUnit.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(DoGetNodeValue);
                tlUnit.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(DoSetNodeValue);
                tlUnit.EndUnboundLoad();
            }
        }

        /// <summary>
        /// 编辑单位工程时 文本框值 存取
        /// </summary>
        protected void DoGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var col = e.Column;
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            if (col == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(col.FieldName))
            {
                return;
            }
            var treeNode = e.NodeTagAs<Element>();
            if (treeNode == null)
            {
                return;
            }

            e.Val = treeNode.GetExtPropValue(col.FieldName);

            if (e.Val is double)
            {
                if (Math.Abs((double)e.Val) < 1E-8) e.Val = null;    //解决Double的值为0时，界面上会显示一堆小数（0.000000000）的问题。
            }
        }

        /// <summary>
        /// Writes an edited cell back. The "Mc" column holds codes in tlUnit, and the "Value"
        /// column holds row values in tlExport.
        /// </summary>
        protected void DoSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            if (e.Column == null)
            {
                return;
            }
            if (e.Column.FieldName == "Mc")
            {
                var node = e.NodeTagAs<RaldaZa.QD2013.Model.GcCatalog>();
                ElementType code = node.GetElementType();

                // Dx codes must be unique across the whole document, and Dw codes only among units
                // under the same parent. Other types are stored without a check. On a duplicate
                // the method returns before assigning, so Bm keeps its old value.
                if (code == ElementType.Dx)
                {
                    if (ActiveDoc.FindCatalog<GcCatalog>(code, p => p.Bm == e.Val.ToStr(), true) != null)
                    {
                        MessageBox.Show("编码重复，请重新编辑!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (code == ElementType.Dw)
                {
                    if (node.ParentAs<GcCatalog>().FindCatalog<GcCatalog>(code, p => p.Bm == e.Val.ToStr(), true) != null)
                    {
                        MessageBox.Show("编码重复，请重新编辑!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                node.Bm = e.Val.ToString();
            }
            else if (e.Column.FieldName == "Value")
            {
                var info = e.NodeTagAs<TbInfomation>();
                if (info == null)
                {
                    return;
                }
                info.Value = e.Val.ToString();
                // Only rows with a Bl reach the document. An existing Gcgk item is matched by
                // exact, case-sensitive Name and updated in place. Otherwise a new item with an
                // uppercased Name is added to the list and reported through the workspace runner.
                if (info.Bl.IsNotNullOrEmpty())
                {
                    Gcms gcms = (Gcms)ActiveDoc.Gcms;
                    RaldaZa.QD2013.Model.GcgkItem existing = gcms.Gcgk.FirstOrDefault(p => p.Name == info.Bl);
                    if (existing != null)
                    {
                        existing.Value = info.Value;
                        return;
                    }
                    RaldaZa.QD2013.Model.GcgkItem gcgkItem = new RaldaZa.QD2013.Model.GcgkItem()
                    {
                        MC = info.Mc,
                        Name = info.Bl.ToUpper(),
                        Value = e.Val.ToStr(),
                    };

                    gcms.Gcgk.Add(gcgkItem);

                    IDocumentWorkspace workspacea = this._Workspace;
                    IRuner runer = workspacea.Runer;
                    Element gcgkItema = gcgkItem;
                    bool flag = runer.PerformElementAdd(gcgkItema);
                }
            }
        }

        /// <summary>
        /// Index 0 gets the export layout: the tab control is 404 high and covers the hidden note.
        /// Other indexes get 386 and show the note.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == 0)
            {
                this.Text = "导则导出选项";
                tabControl.Height = 404;
                lblNote.Visible = false;
                lblLocation.Text = "导出位置";
            }
            else
            {
                this.Text = "数据接口选项";
                tabControl.Height = 386;
                lblNote.Visible = true;
                lblLocation.Text = "数据接口位置";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every export row must have a value, except rows whose caption contains the contract
            // price text. The first empty row is selected on tab 0, and the method returns without
            // closing the form.
            foreach (TreeListNode node in tlExport.Nodes)
            {
                var info = node.Tag as TbInfomation;
                if (info == null || info.Mc.Contains("合同造价"))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(info.Value))
                {
                    continue;
                }
                tabControl.SelectedIndex = 0;
                node.Selected = true;
                MessageBox.Show(string.Format("{0}不能为空，请填写!", info.Mc), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Walks the catalog rows depth-first from the root's children; the document row itself
            // is not checked. emptyBm carries the result out of the recursive lambda, so the outer
            // method can stop before setting DialogResult.
            if (tlUnit.Nodes.Count > 0)
            {
                TreeListNode root = tlUnit.Nodes[0];
                if (root != null)
                {
                    bool emptyBm = false;
                    Action<TreeListNode> judgeEmptyBm = null;
                    judgeEmptyBm = cataNode =>
                    {
                        foreach (TreeListNode child in cataNode.Nodes)
                        {
                            var catalog = child.Tag as GcCatalog;
                            if (string.IsNullOrEmpty(catalog.Bm))
                            {
                                emptyBm = true;
                                tabControl.SelectedIndex = 1;
                                child.Selected = true;
                                MessageBox.Show(string.Format("{0}的编码不能为空!", catalog.Name), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            judgeEmptyBm(child);
                        }
                    };
                    judgeEmptyBm(root);
                    if (emptyBm)
                    {
                        return;
                    }
                }
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Editing is blocked on Caption and Name cells in both lists and on the Mc cell of the
        /// node with Id 0. This leaves only Value and the codes of catalog rows editable.
        /// </summary>
        private void TreeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            var treeList = sender as cxTreeList;
            if (treeList == null)
            {
                return;
            }
            TreeListNode node = treeList.FocusedNode;
            TreeListColumn column = treeList.FocusedColumn;
            if (node.Id == 0 && column.FieldName == "Mc")
            {
                e.Cancel = true;
                return;
            }
            if (column.FieldName == "Caption" || column.FieldName == "Name")
            {
                e.Cancel = true;
            }
        }

        private void tlExport_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Red captions mark the rows that btnOk_Click requires. The contract price rows stay
            // black because their captions contain that text.
            if (e.Column.FieldName == "Caption" && e.CellValue != null && !e.CellValue.ToString().Contains("合同造价（元）"))
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close on a modal form without a DialogResult returns Cancel to the caller.
            this.Close();
        }

        /// <summary>
        /// Picks a per-row editor for the Value column only: the "编制单位" row gets a date editor and
        /// the "编制时间" row a combo box limited to its four items. A new repository item is created
        /// on each call, and other rows keep the default editor.
        /// </summary>
        private void tlExport_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.FieldName != "Value")
            {
                return;
            }
            var info = e.Node.Tag as TbInfomation;
            if (info == null)
            {
                return;
            }
            if (info.Mc == "编制单位")
            {
                RepositoryItemDateEdit dateEdit = new RepositoryItemDateEdit();
                dateEdit.Mask.UseMaskAsDisplayFormat = true;
                dateEdit.ShowToday = true;
                e.RepositoryItem = dateEdit;
                return;
            }
            if (info.Mc == "编制时间")
            {
                RepositoryItemComboBox comboBox = new RepositoryItemComboBox();
                comboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBox.Closed += new ClosedEventHandler(ComboBox_Closed);
                comboBox.Items.Clear();
                comboBox.Items.Add("选项一");
                comboBox.Items.Add("选项二");
                comboBox.Items.Add("选项三");
                comboBox.Items.Add("选项四");
                e.RepositoryItem = comboBox;
            }
        }

        private void ComboBox_Closed(object sender, ClosedEventArgs e)
        {
            // Closing the editor as soon as the drop-down closes posts the chosen item, which runs
            // DoSetNodeValue without the user leaving the cell.
            tlExport.FocusedNode.TreeList.CloseEditor();
        }
    }
}
