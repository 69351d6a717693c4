using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.材料汇总.造价助手;
using RaldaZa.UIControl;
using VELMENEX.RaldaZa.Framework.Common;

namespace 信息价维护
{
    // What the window's pieces call and no piece holds. The pieces come from more than one version
    // of the window and name the same control, list or step differently; each other name points at
    // the one the constructor's version (MatPriceServiceFrm.cs) uses.
    partial class MatPriceServiceFrm
    {
        // The area box and the price-file box.
        private ToolStripComboBox N0ug0q7uBf => CbbArea;
        private ToolStripComboBox cmbInfoPriceLib => CbbArea;
        private ToolStripComboBox BYrgYmrFEa => toolStripComboBox1;
        private ToolStripComboBox cmbInfoPrice => toolStripComboBox1;
        // The price grid, the category tree and its menu, the price-file name box.
        private cxTreeList xj1giIWNJc => cxTreeList1;
        private cxTreeList treeList => cxTreeList1;
        private TreeView dU8KTLho9E => tvwMat;
        private TreeView tlCata => tvwMat;
        private ContextMenuStrip MZNgaSvtCU => cmsMat;
        private IContainer FLpgeXT5Eh => components;
        private ToolStripTextBox LiBKLLUZpS => toolStripTextBox1;
        // The loaded materials, the areas, the price databases found and the one in use.
        private List<XXJMaterialData> cAQszSojGW => listMatAll;
        private Dictionary<string, string> ucTggsf6TV => _dicProvince;
        private List<XxjMaterialDataDb> JFbgDx6O9J => xmdblist;
        private XxjMaterialDataDb eVSgKjKNAK => xmDb;
        // The last accepted price-file name, and the database password (the database keeps its own).
        private string oj1gU9RV7Q;
        private string F9BgLpNhmQ;

        private string DeTsBlfyZg() => GetXxjDataFile();
        private string CreateSqlHelper() => QdPath.GetXXJDbPath();
        private void djFsbk1kcv() => InitMaterialTree();
        private void BindTree() => InitMaterialTree();
        private void RefreshTree() => InitMaterialTree();
        private void LoadMaterials(string code, int level, string findName) => LoadDataSource(code, level, findName);
        private void CreateTreeStruct(string code, int level, string findName) => LoadDataSource(code, level, findName);
        private void LoadData(string code, int level, string findName) => LoadDataSource(code, level, findName);
        private void RefreshGrid() => cxTreeList1.RefreshDataSource();
        private bool ShowConfirm(string text, string caption, MessageBoxIcon icon) => SysUtils.CxMsgOk(text, caption, icon);

        private void ClearModel()
        {
            listMatAll.Clear();
            dicDataSource = null;
            cxTreeList1.ClearNodes();
        }

        private void UpdateUI1(List<XXJMaterialData> list)
        {
            cxTreeList1.BeginUpdate();
            try
            {
                cxTreeList1.ClearNodes();
                foreach (XXJMaterialData item in list)
                    cxTreeList1.AppendNode(null, item);
            }
            finally
            {
                cxTreeList1.EndUpdate();
            }
        }

        // The selected price file's full path (the file box's value), or null.
        private string SelectedXxjFile => (toolStripComboBox1.SelectedItem as InfoPrice)?.Specification;

        // The areas are the folders under the information-price folder; the area box lists them.
        private void LoadProvinces()
        {
            MarActionTypes.Fill(_dicProvince);
            CbbArea.SelectedIndexChanged -= CbbArea_SelectedIndexChanged;
            CbbArea.Items.Clear();
            foreach (string area in _dicProvince.Keys)
                CbbArea.Items.Add(area);
            if (CbbArea.Items.Count > 0)
                CbbArea.SelectedIndex = 0;
            CbbArea.SelectedIndexChanged += CbbArea_SelectedIndexChanged;
        }

        // The category tree: the material classes of the material library.
        private void InitMaterialTree()
        {
            _matClassList = new List<MaterialClass>();
            DataTable table = _navPannelManager.GetMaterialCatalog();
            if (table != null && table.Columns.Contains("ID") && table.Columns.Contains("ParentID") && table.Columns.Contains("Name"))
            {
                foreach (DataRow row in table.Rows)
                    _matClassList.Add(new MaterialClass { ID = Convert.ToString(row["ID"]), SubId = Convert.ToString(row["ID"]), PID = Convert.ToString(row["ParentID"]), Name = Convert.ToString(row["Name"]), Code = table.Columns.Contains("Code") ? Convert.ToString(row["Code"]) : null });
            }
            tvwMat.BeginUpdate();
            try
            {
                tvwMat.Nodes.Clear();
                AddClassNodes(tvwMat.Nodes, null);
            }
            finally
            {
                tvwMat.EndUpdate();
            }
        }

        private void AddClassNodes(TreeNodeCollection nodes, string parentId)
        {
            foreach (MaterialClass mc in _matClassList.Where(c => parentId == null ? string.IsNullOrEmpty(c.PID) || c.PID == "0" : c.PID == parentId))
            {
                TreeNode node = nodes.Add(mc.ID, mc.Name);
                node.Tag = mc;
                AddClassNodes(node.Nodes, mc.ID);
            }
        }

        private void ResetSelection()
        {
            CurrentNode = null;
            label20.Text = string.Empty;
            label24.Text = string.Empty;
        }

        private void ResetPager()
        {
            Areaid = CbbArea.SelectedIndex;
            Xxjid = toolStripComboBox1.SelectedIndex;
            Stblid = 0;
            Materialid = 0;
        }

        // The file commands and the grid need a price file.
        private void UpdateToolButtons()
        {
            bool hasFile = toolStripComboBox1.SelectedItem != null;
            foreach (ToolStripItem item in new ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem4, toolStripMenuItem6, toolStripButton2, toolStripButton6, ToolStripButton11 })
                item.Enabled = hasFile;
        }

        /// <summary>
        /// Loads the selected price file's materials (its xxj table) into the grid: those of the
        /// category named className (the material's class LB) when one is given, and those whose
        /// name or code holds findName when one is given.
        /// </summary>
        private void LoadDataSource(string className, int level, string findName)
        {
            listMatAll.Clear();
            dicDataSource = new Dictionary<string, XXJMaterialData>();
            string file = SelectedXxjFile;
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                using (DataTable table = ReadXxjTable(file))
                {
                    foreach (DataRow row in table.Rows)
                    {
                        XXJMaterialData data = DataRow2MaterialData(row);
                        if (!string.IsNullOrEmpty(className) && data.LB != className)
                            continue;
                        if (!string.IsNullOrEmpty(findName) && !(data.MC ?? "").Contains(findName) && !(data.BH ?? "").Contains(findName))
                            continue;
                        listMatAll.Add(data);
                        if (!string.IsNullOrEmpty(data.CLM) && !dicDataSource.ContainsKey(data.CLM))
                            dicDataSource.Add(data.CLM, data);
                    }
                }
            }
            isetList = listMatAll.OrderBy(m => m.Idx).ToList();
            UpdateUI1(isetList);
        }

        private static SQLiteConnection OpenXxj(string file)
        {
            var conn = new SQLiteConnection("Data Source=" + file);
            conn.Open();
            return conn;
        }

        private static DataTable ReadXxjTable(string file)
        {
            using (SQLiteConnection conn = OpenXxj(file))
            using (var adapter = new SQLiteDataAdapter(new SQLiteCommand("select * from xxj order by Idx", conn)))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        // A price column written back to the file's row of the same material name (CLM).
        private static bool UpdateXxjPrice(string file, XXJMaterialData data, string column, object value)
        {
            using (SQLiteConnection conn = OpenXxj(file))
            using (var cmd = new SQLiteCommand("update xxj set " + column + "=@v where CLM=@clm", conn))
            {
                cmd.Parameters.Add(new SQLiteParameter("@v", value));
                cmd.Parameters.Add(new SQLiteParameter("@clm", data.CLM));
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        private void cxTreeList1_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            XXJMaterialData data = e.Node?.Tag as XXJMaterialData;
            if (data == null || e.Column == null)
                return;
            switch (e.Column.FieldName)
            {
                case "BH": e.Val = data.BH; break;
                case "MC": e.Val = data.MC; break;
                case "GG": e.Val = data.GG; break;
                case "DW": e.Val = data.DW; break;
                case "DJ": e.Val = data.DJ; break;
                case "SQDJ": e.Val = data.SQDJ; break;
                case "SHDJ": e.Val = data.SHDJ; break;
                case "LB": e.Val = data.LB; break;
                case "PP": e.Val = data.PP; break;
                case "FDJ": e.Val = data.FDJ; break;
                case "SQFDJ": e.Val = data.SQFDJ; break;
                case "BZ": e.Val = data.BZ; break;
                case "CLINFOBH": e.Val = data.CLINFOBH; break;
            }
        }

        // A price typed into the grid is written to the price file, and the material takes it once
        // the file holds it; text that is no number changes nothing.
        private void cxTreeList1_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            XXJMaterialData data = e.Node?.Tag as XXJMaterialData;
            string file = SelectedXxjFile;
            if (data == null || e.Column == null || string.IsNullOrEmpty(file))
                return;
            string field = e.Column.FieldName;
            if (field != "DJ" && field != "SQDJ" && field != "SHDJ")
                return;
            double price;
            if (!TryConvert(e.Val, out price))
                return;
            if (!UpdateXxjPrice(file, data, field, price))
                return;
            if (field == "DJ") data.DJ = price;
            else if (field == "SQDJ") data.SQDJ = price;
            else data.SHDJ = price;
        }

        /// <summary>
        /// 下载当期全国信息价: asks the online information-price service (through the
        /// communication server) for the current prices of the program's order (JjCommon.xxj_on) and
        /// writes them into the selected price file; a service that does not answer with prices is shown and nothing is
        /// written.
        /// </summary>
        private void DownloadInfoPrices(object sender, EventArgs e)
        {
            string file = SelectedXxjFile;
            if (string.IsNullOrEmpty(file))
                return;
            cx_result result = null;
            if (!CostAssistantHelper.GetXxjData(JjCommon.xxj_on, ref result))
            {
                MessageBox.Show(result?.message ?? "无法连接信息价服务", toolStripButton7.ToolTipText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            using (SQLiteConnection conn = OpenXxj(file))
            using (SQLiteTransaction tx = conn.BeginTransaction())
            {
                foreach (cx_result_lixm li in result.data.li)
                {
                    double price;
                    double.TryParse(li.price, out price);
                    using (var cmd = new SQLiteCommand("update xxj set DJ=@v where BH=@bh", conn) { Transaction = tx })
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@v", price));
                        cmd.Parameters.Add(new SQLiteParameter("@bh", li.no));
                        cmd.ExecuteNonQuery();
                    }
                }
                tx.Commit();
            }
            LoadDataSource(null, 0, null);
        }

        partial class MaterialClass
        {
            public string SubId;
            public string ParentID { get => PID; set => PID = value; }
            public string ParentId => PID;
            public string Id => ID;
        }

        // The price file in the file box: its name, shown, and its full path, its value. The
        // other versions name the path FilePath and Path, and the name (the price's period) LastDate.
        partial class InfoPrice
        {
            public string Name { get; set; }
            public string Specification { get; set; }
            public string FilePath => Specification;
            public string Path => Specification;
            public string LastDate => Name;
        }
    }
}
