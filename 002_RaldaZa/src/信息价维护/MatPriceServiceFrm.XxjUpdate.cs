/*
 * Handles edits to information-price material rows and finds, compares and updates the
 * material-price databases. setNodeValue runs when a tree cell is edited. It writes the changed
 * field to the city sheet named by the selected item of BYrgYmrFEa, and it updates the in-memory
 * row only after that write succeeds. GetAllXxjMaterialDataDb and GetAllXxjMaterialDataName walk a
 * config folder tree and fill the shared list JFbgDx6O9J with one XxjMaterialDataDb per .db or
 * .xml file. GetSearchedDatas matches materials against each database by name and spec.
 * CreateNewXxjmdd, UpdateXxj and UpdateXxjList all work on the database of the current selection.
 */
namespace 信息价维护
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.Data;
    using RaldaZa.QD2013.Data.Entity;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.Utils;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using RaldaZa.QD2013.Data.Core.Material.Model;

    public partial class MatPriceServiceFrm : Form
    {
        private void setNodeValue(object sender, RaldaZa.UIControl.SetNodeValueEventArgs e)
        {
            // Edits are handled only for nodes whose Tag is XXJMaterialData and that have a known
            // column; every other edit is ignored.
            if (!(e.Node.Tag is XXJMaterialData) || e.Column == null)
            {
                return;
            }
            XXJMaterialData xxjMaterialData = e.NodeTagAs<XXJMaterialData>();
            if (xxjMaterialData == null)
            {
                return;
            }
            // The new value goes onto a copy, so the row in the tree keeps its old value unless
            // the database write succeeds; each branch changes the original only inside its
            // success check.
            XXJMaterialData data = xxjMaterialData.Copy(null) as XXJMaterialData;
            string fieldName = e.Column.FieldName;
            double result = 0.0;
            switch (fieldName)
            {
                case "ZSD":
                    data.ZSD = Convert.ToString(e.Value);
                    // With nothing selected, no write happens and the node keeps its old value.
                    if (this.BYrgYmrFEa.SelectedItem != null && XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, "ZSD"))
                    {
                        xxjMaterialData.ZSD = Convert.ToString(e.Value);
                    }
                    break;
                case "DJYXRQ":
                    data.DJYXRQ = Convert.ToString(e.Value);
                    if (this.BYrgYmrFEa.SelectedItem != null && XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, "DJYXRQ"))
                    {
                        xxjMaterialData.DJYXRQ = Convert.ToString(e.Value);
                    }
                    break;
                case "ZHDJ":
                    // A value that can't be converted to double ends the handler with both the
                    // database and the node unchanged.
                    if (!this.TryConvert<double>(e.Value, out result))
                    {
                        return;
                    }
                    data.ZHDJ = result;
                    if (this.BYrgYmrFEa.SelectedItem != null && XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, "ZHDJF"))
                    {
                        // After the price write succeeds, a second write for "BMDJ" runs on the
                        // same copy. Its result is not checked, so the node's ZHDJ is set whatever
                        // that write returns.
                        XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, "BMDJ");
                        xxjMaterialData.ZHDJ = result;
                    }
                    break;
                case "BMDJ":
                    data.BMDJ = e.Value.ToString();
                    if (this.BYrgYmrFEa.SelectedItem != null && XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, fieldName))
                    {
                        xxjMaterialData.BMDJ = e.Value.ToString();
                    }
                    break;
                case "BADW":
                    data.BADW = Convert.ToString(e.Value);
                    if (this.BYrgYmrFEa.SelectedItem != null && XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, fieldName))
                    {
                        xxjMaterialData.BADW = Convert.ToString(e.Value);
                    }
                    break;
                case "JSNF":
                    data.JSNF = Convert.ToString(e.Value);
                    if (this.BYrgYmrFEa.SelectedItem != null && XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, fieldName))
                    {
                        xxjMaterialData.JSNF = Convert.ToString(e.Value);
                    }
                    break;
                case "ZHDJS":
                    // The value is parsed from its text form, so "12.5" gives 12.5. Text such as
                    // "abc" returns early and leaves everything unchanged.
                    if (!double.TryParse(e.Value.ToString(), out result))
                    {
                        return;
                    }
                    data.ZHDJS = result;
                    if (this.BYrgYmrFEa.SelectedItem != null && XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, fieldName))
                    {
                        XxjMaterialDataDb.UpdateCitySheetXxj(this.BYrgYmrFEa.SelectedItem.ToString(), data, "BMDJ");
                        xxjMaterialData.ZHDJS = result;
                    }
                    break;
            }
        }

        private List<XxjMaterialDataDb> GetAllXxjMaterialDataDb()
        {
            // The shared list is cleared and refilled on each call, and that same list object is
            // returned, so any reference kept from an earlier call now sees the new contents.
            this.JFbgDx6O9J.Clear();
            // The path is relative to the application's base directory. Files directly in this
            // folder are added first, and then the subfolders are searched.
            DirectoryInfo info = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + @"Config\存储\信息价库");
            DirectoryInfo[] directories = info.GetDirectories();
            FileInfo[] files = info.GetFiles();
            foreach (FileInfo info2 in files)
            {
                // The extension check is exact and case-sensitive, so a file ending in ".DB" is
                // skipped.
                if ((info2.Extension == ".db") || (info2.Extension == ".xml"))
                {
                    this.JFbgDx6O9J.Add(new XxjMaterialDataDb(info2.FullName, this.F9BgLpNhmQ));
                }
            }
            if (directories.Any<DirectoryInfo>())
            {
                GetAllXxjMaterialDataName(directories);
            }
            return this.JFbgDx6O9J;
        }

        private void GetAllXxjMaterialDataName(DirectoryInfo[] get_info)
        {
            DirectoryInfo[] get_lower_level_info;
            // The recursion stops at folders with no subfolders, because an empty array skips the
            // loop.
            if (get_info.Count<DirectoryInfo>() != 0)
            {
                for (int i = 0; i < get_info.Length; i++)
                {
                    get_lower_level_info = get_info[i].GetDirectories();
                    FileInfo[] filesInfo = get_info[i].GetFiles();
                    for (int j = 0; j < filesInfo.Length; j++)
                    {
                        FileInfo info2 = filesInfo[j];
                        if ((info2.Extension == ".db") || (info2.Extension == ".xml"))
                        {
                            this.JFbgDx6O9J.Add(new XxjMaterialDataDb(info2.FullName, this.F9BgLpNhmQ));
                        }
                    }
                    // Each folder's own files are added before the search goes down into its
                    // subfolders, which makes the order of the list depth-first.
                    GetAllXxjMaterialDataName(get_lower_level_info);
                }
            }
        }

        private List<List<CLB>> GetSearchedDatas(List<XxjMaterialDataDb> Xxj, List<CLB> get_data)
        {
            // There is one inner list per database, in the same order as Xxj. A database with no
            // matches still adds an empty list, so the indexes line up with Xxj.
            List<List<CLB>> list = new List<List<CLB>>();
            foreach (XxjMaterialDataDb db in Xxj)
            {
                List<XXJB> xxjbs = db.XXjMaterialData.All().ToList<XXJB>();
                // The key pairs name and spec, and rows that share a key in one database are
                // kept once.
                HashSet<Tuple<string, string>> dic = new HashSet<Tuple<string, string>>(xxjbs.Select<XXJB, Tuple<string, string>>(x => Tuple.Create(x.MC, x.GG)));
                // For example, a material with Name "Cement" and Spec "42.5" matches a row with MC
                // "Cement" and GG "42.5". Spec "42.5R" would not match, because both parts must be
                // equal.
                List<CLB> item = get_data.Where<CLB>(rt => dic.Contains(Tuple.Create(rt.Name, rt.Spec))).ToList<CLB>();
                list.Add(item);
            }
            return list;
        }

        private XxjMaterialDataDb CreateNewXxjmdd()
        {
            // With no selection, this returns the object stored by an earlier call, which is null
            // if nothing has been selected yet.
            if (this.BYrgYmrFEa.SelectedItem != null)
            {
                this.E6jgMKUfhu = new XxjMaterialDataDb(this.BYrgYmrFEa.SelectedItem.ToString(), this.F9BgLpNhmQ);
            }
            return this.E6jgMKUfhu;
        }

        private bool UpdateXxj(List<CLB> ulist, XxjMaterialDataDb xxjmdd = null)
        {
            // An empty list returns false without creating or touching any database object.
            if (ulist.Count == 0)
            {
                return false;
            }
            // Each material becomes one dictionary whose keys BM, MC, GG and DW hold its code,
            // name, spec and unit.
            List<Dictionary<string, string>> source = (from rt in ulist
                let bm = rt.Code
                let mc = rt.Name
                let gg = rt.Spec
                let dw = rt.Unit
                select new Dictionary<string, string> { { "BM", bm }, { "MC", mc }, { "GG", gg }, { "DW", dw } }).ToList<Dictionary<string, string>>();
            if (xxjmdd == null)
            {
                // When no database is passed, the call goes to the one for the current selection.
                return this.CreateNewXxjmdd().UpdateXxjbMcGgDwByList(source);
            }
            return xxjmdd.UpdateXxjbMcGgDwByList(source);
        }

        /// <summary>
        /// Returns the materials whose name plus spec is not yet in the selected city's database,
        /// so these are the new ones. The key pairs name and spec as above.
        /// </summary>
        private List<CLB> UpdateXxjList(List<CLB> source)
        {
            // A new database object is built for the selected item on each call, and all of its
            // rows are read to build the set of keys.
            IEnumerable<XXJB> enumerable = this.CreateNewXxjmdd().XXjMaterialData.All();
            HashSet<Tuple<string, string>> dic = new HashSet<Tuple<string, string>>(enumerable.Select<XXJB, Tuple<string, string>>(x => Tuple.Create(x.MC, x.GG)));
            return (from rt in source
                where !dic.Contains(Tuple.Create(rt.Name, rt.Spec))
                select rt).ToList<CLB>();
        }
    }
}
