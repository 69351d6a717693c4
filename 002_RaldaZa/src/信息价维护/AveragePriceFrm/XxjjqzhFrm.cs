/*
 * Builds a weighted combination of information-price databases. The .mdb files for the area chosen
 * in the caller's combo box are listed in lbXxjNotIn, can be moved into the cxSource tree (each
 * starting at weight 1), and can be moved back. Both controls are bound to plain lists,
 * List<InfoPrice> and List<NewInfoPrice>, which the add and remove handlers change in place and
 * then rebind. Saving needs at least two sources: it reads each source's material rows, passes
 * them to AvgXxjHelper with the weights, period count and coefficient, and writes the result into
 * a copy of a template database.
 */
using System;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Data.Entity;
using System.IO;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.QDCommon;
using 信息价维护.OtherClass;

namespace 信息价维护.AveragePriceFrm
{
    public partial class XxjjqzhFrm : Form
    {
        /// <summary>
        /// Turns the per-source material rows and their weights into the single combined list that
        /// btn_SaveAs_Click saves.
        /// </summary>
        private AvgXxjHelper avgHelper;

        /// <summary>
        /// 每期计算的期数
        /// </summary>
        private int _DPCount = 2;

        /// <summary>
        /// Starts at 1.0 while the box shows 0.1. The designer sets that text before subscribing
        /// txtXishu_TextChanged, so this field only follows the box once the user edits it.
        /// </summary>
        private decimal _XiaoshuweiShu = 1.0M;

        public XxjjqzhFrm(ComboBox cmbArea)
        {
            avgHelper = new AvgXxjHelper();

            InitializeComponent();

            // The caller's combo box is stored in the designer field, which InitializeComponent
            // never creates, so area changes made on the owning form reach this form.
            cmbXxjArea = cmbArea;

            cmbXxjArea.SelectedIndexChanged += new EventHandler(cmbArea_SelectedIndexChanged);
            // Needs an area already selected, because SelectedValue is converted to the subfolder
            // name that is searched for files.
            BindXxjList(cmbArea.SelectedValue.ToString(), lbXxjNotIn, true);
        }

        /// <summary>
        /// 绑定Listbox列表
        /// </summary>
        /// <param name="subPath">Listbox数据源子路径</param>
        /// <param name="lb">绑定的ListBox</param>
        /// <param name="loadAll">是否加载默认列表信息价</param>
        private List<InfoPrice> BindXxjList(string subPath, ListBox lb, bool loadAll = true)
        {
            // A missing folder makes GetFiles throw. The empty catch leaves this list empty, so
            // the list box is bound to no items instead of failing.
            List<string> files = new List<string>();
            try
            {
                if (loadAll)
                {
                    // Lists every .mdb file in the area's own subfolder of the system info-price
                    // path.
                    files = Directory.GetFiles(Path.Combine(QdPath.GetSystemInfoPricePath(), subPath), "*.mdb").ToList();
                }
                else
                {
                    // Ignores subPath and takes only files ending in jjqzh.mdb from the fixed
                    // folder.
                    files = Directory.GetFiles(Path.Combine(QdPath.GetSystemInfoPricePath(), "地区造价管理机构信息价"), "*jjqzh.mdb").ToList();
                }
            }
            catch { }
            // Each file becomes an InfoPrice whose Name is the file name without its extension and
            // whose Path is the full path. For example, ...\X.mdb is shown as "X".
            List<InfoPrice> list =
                files.Select(t => new { t, fileName = Path.GetFileNameWithoutExtension(t) })
                    .Select(a => new InfoPrice()
                    {
                        Name = a.fileName,
                        Path = a.t
                    }).ToList().Where(p => true).ToList();
            BindDataSource(lb, list);
            return list;
        }

        private void BindDataSource(ListBox lb, List<InfoPrice> list)
        {

            if (lb != null)
            {
                // Clearing the source first makes the list box re-read the same list instance
                // after it has been changed in place.
                lb.DataSource = null;
                lb.DataSource = list;

                lb.DisplayMember = "Name";
            }
        }

        /// <summary>
        /// 加权信息价与列表关联变更
        /// </summary>
        /// <param name="area">地区信息Key</param>
        private void UpdateXxjList(string area)
        {
            // Area keys containing that folder name switch to listing only the jjqzh files.
            if (!area.Contains("地区造价管理机构信息价"))
            {
                //加载加权基础信息列表
                BindXxjList(area, lbXxjNotIn, true);
            }
            else
            {
                BindXxjList(area, lbXxjNotIn, false);
            }
        }


        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateXxjList(cmbXxjArea.SelectedValue.ToString());
        }


        /// <summary>
        /// 从加权组合序列移除
        /// </summary>
        private List<InfoPrice> RemoveInfoPrice()
        {
            // The bound list is edited directly, so the rebind below shows the removals.
            List<InfoPrice> lists = lbXxjNotIn.DataSource as List<InfoPrice>;
            List<InfoPrice> removed = new List<InfoPrice>();
            // Walks the selected items from last to first. Each one is removed from the bound list
            // at its position in Items, and the removed items are returned in that reverse order.
            for (int i = lbXxjNotIn.SelectedItems.Count - 1; i >= 0; i--)
            {
                var file = lbXxjNotIn.SelectedItems[i] as InfoPrice;
                removed.Add(file);
                if (lists != null)
                {
                    lists.RemoveAt(lbXxjNotIn.Items.IndexOf(lbXxjNotIn.SelectedItems[i]));
                }
            }
            BindDataSource(lbXxjNotIn, lists);
            return removed;
        }

        /// <summary>
        /// 新增列表
        /// </summary>
        /// <param name="list"></param>
        private void AddInfoPrice(List<InfoPrice> list)
        {
            List<RaldaZa.QD2013.Data.Entity.NewInfoPrice> nxxj = new List<NewInfoPrice>();
            List<RaldaZa.QD2013.Data.Entity.NewInfoPrice> newList;

            // Every moved file enters the tree with weight 1. The reverse loop flips the order
            // once more relative to the list it was given.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                NewInfoPrice price = new NewInfoPrice();
                price.Name = list[i].Name;
                price.Path = list[i].Path;
                price.Weight = 1M;
                nxxj.Add(price);
            }

            // Later additions are appended to the tree's existing list and rebound, so entries
            // added earlier keep their edited weights.
            newList = cxSource.DataSource as List<NewInfoPrice>;

            if (newList != null)
            {
                newList.AddRange(nxxj);
                cxSource.DataSource = null;
                cxSource.DataSource = newList;
            }
            else
            {
                cxSource.DataSource = nxxj;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Moves the selected files out of the list box and into the weighted tree.
            if (lbXxjNotIn.SelectedItems.Count > 0)
            {
                List<InfoPrice> binders = RemoveInfoPrice();
                AddInfoPrice(binders);
            }
        }
        /// <summary>
        /// 返回选中的TreeList行
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        private List<TreeListNode> SelectedNodeRow(TreeList tree)
        {
            // Only top-level nodes are checked, which matches the flat list the tree is bound to.
            List<TreeListNode> selectNode = new List<TreeListNode>();
            if (tree.Nodes.Any())
            {
                foreach (TreeListNode node in tree.Nodes)
                {
                    if (node.Selected)
                    {
                        selectNode.Add(node);
                    }
                }
            }
            return selectNode;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (SelectedNodeRow(cxSource).Count > 0)
            {
                // Nodes leave the tree and their files return to the list box.
                List<NewInfoPrice> removeItem = RemoveSelectTreeListRow();
                AddNxXxj(removeItem);
            }
        }

        /// <summary>
        /// 另添加到Listbox
        /// </summary>
        /// <param name="removeItem"></param>
        private void AddNxXxj(List<NewInfoPrice> removeItem)
        {
            // Converts entries back to InfoPrice and drops their weight, so a file added again
            // restarts at 1.
            List<InfoPrice> binders = new List<InfoPrice>();
            for (int i = removeItem.Count - 1; i >= 0; i--)
            {
                InfoPrice price = new InfoPrice()
                {
                    Name = removeItem[i].Name,
                    Path = removeItem[i].Path,
                };
                binders.Add(price);
            }

            List<InfoPrice> newList = lbXxjNotIn.DataSource as List<InfoPrice>;
            if (newList != null)
            {
                newList.AddRange(binders);
                lbXxjNotIn.DataSource = null;
                lbXxjNotIn.DataSource = newList;
                lbXxjNotIn.DisplayMember = "Name";
            }
            else
            {
                lbXxjNotIn.DataSource = binders;
                lbXxjNotIn.DisplayMember = "Name";
            }
        }

        /// <summary>
        /// 从信息价区间移除选中行
        /// </summary>
        private List<NewInfoPrice> RemoveSelectTreeListRow()
        {
            List<NewInfoPrice> infoPrices = new List<NewInfoPrice>();
            List<TreeListNode> removeNode = new List<TreeListNode>();
            List<NewInfoPrice> allInfoPrice = cxSource.DataSource as List<NewInfoPrice>;
            // A node's index in cxSource.Nodes is used as its index in the bound list. This relies
            // on node order matching list order.
            for (int i = cxSource.Selection.Count - 1; i >= 0; i--)
            {
                //添加选中的行
                infoPrices.Add(allInfoPrice[cxSource.Nodes.IndexOf(cxSource.Selection[i])]);
                removeNode.Add(cxSource.Selection[i]);
            }
            // Nodes are removed only after every selection has been read, so removing one does not
            // shift the indexes still being looked up.
            foreach (var node in removeNode)
            {
                cxSource.Nodes.Remove(node);
            }
            return infoPrices;
        }

        #region 一iLib_xj_path表逻辑迁移
        /// <summary>
        /// 获取额外列数据
        /// </summary>
        /// <returns></returns>
        private List<string> GetAdditionalCol()
        {
            List<NewInfoPrice> oo = new List<NewInfoPrice>();
            List<string> s1 = new List<string>();
            // Returns each source's Path in list order, which is the same order InPutDecimal uses
            // for weights. With no nodes the result is empty.
            if (cxSource.Nodes.Count > 0)
            {
                oo = cxSource.DataSource as List<NewInfoPrice>;

                if (oo != null)
                {
                    s1.AddRange(oo.Select(item => (string)item.Path));
                }


            }
            return s1;
        }

        /// <summary>
        /// 返回信息价数据的集合(集合的集合)
        /// </summary>
        /// <returns></returns>
        private List<List<RaldaZa.QD2013.Data.Entity.XXJB>> GetXxjData(List<string> paths)
        {
            // Holds one inner list of material rows per path, in path order, so entry i pairs with
            // weight i.
            List<List<RaldaZa.QD2013.Data.Entity.XXJB>> inFoPriceDatas = new List<List<XXJB>>();

            foreach (var p in paths)
            {
                // Opens each source database and loads all of its material rows into memory.
                XxjMaterialDataDb Db = new XxjMaterialDataDb(p, "<db-password>");
                inFoPriceDatas.Add(Db.XXjMaterialData.All().ToList());
            }
            return inFoPriceDatas;
        }

        private List<decimal> InPutDecimal()
        {
            // Weights are taken in the same list order as the paths, so index i in both lists
            // refers to one source.
            List<decimal> wei = new List<decimal>();
            List<RaldaZa.QD2013.Data.Entity.NewInfoPrice> nw = cxSource.DataSource as List<RaldaZa.QD2013.Data.Entity.NewInfoPrice>;
            if (nw != null)
            {
                foreach (NewInfoPrice ni in nw)
                {
                    wei.Add(ni.Weight);
                }
            }
            return wei;
        }

        /// <summary>
        /// 将加权信息价材料集合另存为新的信息价文件
        /// </summary>
        private void ChangeBackData(List<RaldaZa.QD2013.Data.Entity.XXJB> btn_Click)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Access文件(*.mdb)|*.mdb|所有文件(*.*)|*.*";
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.AddExtension = true;
            // The dialog opens in a folder under the application's base directory.
            saveFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"地区造价管理机构信息价\省建设工程造价管理总站";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string FilePath = saveFileDialog.FileName;
                //将模板文件复制给另存的文件
                File.Copy(Path.Combine(QdPath.GetDataMbFile(), "信息价加权另存模板.mdb"), FilePath, true);
                // The copied template is opened so the combined rows can be written into it.
                XxjMaterialDataDb dbContext = new XxjMaterialDataDb(FilePath, "<db-password>");
                foreach (XXJB x in btn_Click)
                {
                    // Each row is written with its one-based position in the combined list as a
                    // sequence number.
                    dbContext.XXjMaterialData.InsertBySql(x.CLBH, x.CLDJ, x.bhscldj, x.JGM, ((btn_Click.IndexOf(x)) + 1));
                }
                // The form closes only after a successful save. Cancelling the dialog leaves it
                // open with its selections intact.
                Application.OpenForms["XxjjqzhFrm"].Close();
            }
        }


        private void btn_SaveAs_Click(object sender, EventArgs e)
        {
            // With zero or one source the click does nothing.
            if (cxSource.Nodes.Count > 1)
            {
                List<string> paths = GetAdditionalCol();
                var inFoPriceDatas = GetXxjData(paths);
                List<decimal> input = InPutDecimal();
                // Combines the rows using the weights, the period count from txtDPCount and the
                // coefficient from txtXishu.
                var backPu = avgHelper.GetAvgXxjList(inFoPriceDatas, input, _DPCount, _XiaoshuweiShu);
                ChangeBackData(backPu);
            }
        }
        #endregion

        private void txtDPCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that cannot be parsed, such as "abc" or an empty box, resets the box to
                // "2". That reset raises this handler again, which then parses "2".
                _DPCount = Convert.ToInt32(this.txtDPCount.Text);
            }
            catch
            {
                this.txtDPCount.Text = "2";
                _DPCount = 2;
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            Application.OpenForms["XxjjqzhFrm"].Close();
        }

        private void txtXishu_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A value that cannot be parsed resets the box and the field to 0.1.
                _XiaoshuweiShu = Convert.ToDecimal(this.txtXishu.Text);
            }
            catch
            {
                this.txtXishu.Text = "0.1";
                _XiaoshuweiShu = 0.1M;
            }
        }

        private void cxSource_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Stores the edited weight in the list entry at the focused node's index. A value that
            // is not a number, such as "abc", sets the weight to 1.0 instead.
            try
            {
                (cxSource.DataSource as List<NewInfoPrice>)[cxSource.Nodes.IndexOf(cxSource.FocusedNode)].Weight = Convert.ToDecimal(e.Value.ToString());
            }
            catch
            {
                (cxSource.DataSource as List<NewInfoPrice>)[cxSource.Nodes.IndexOf(cxSource.FocusedNode)].Weight = 1.0M;
            }
        }
    }
}
