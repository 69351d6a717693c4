/*
 * Builds a combined price-information .mdb file from one or more source .mdb files, chosen through
 * a dialog or dropped on the grid. Each chosen file becomes a NewInfoPrice row in
 * _listNewInfoPrice. The grid shows that list with an editable weight, and every change to the
 * list is followed by SetDgv to rebind. When the average button is pressed, a single row has its
 * prices scaled by _rate. Several rows are loaded as weighted groups and passed to
 * AvgXxjHelper2.GetAvgXxjList with _equalType and _rate. The result is written into a copy of a
 * template database, together with a comment listing the normalised weights and the rate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.Data.Entity;
using RaldaZa.QD2013.QDCommon;
using 信息价维护.OtherClass;
using Helper = 信息价维护.OtherClass.Helper;

namespace 信息价维护
{
    public partial class AverageCombinedXxjFrm : Form
    {
        /// <summary>
        /// Parsed from txtRate and used only when several files are combined; it starts at 2,
        /// matching that box's initial text.
        /// </summary>
        private int _equalType = 2;
        /// <summary>
        /// Parsed from txtSale; it starts at 1.0 and changes only when that box is edited, because
        /// the designer sets the box's "0.1" text before the TextChanged handler is attached.
        /// </summary>
        private decimal _rate = 1.0M;
        /// <summary>
        /// Holds the source files in the order they were added; grid row index equals list index,
        /// which Deldet relies on when removing rows.
        /// </summary>
        private List<NewInfoPrice> _listNewInfoPrice;
        readonly AvgXxjHelper2 _avgXxjHelper;

        /// <summary>
        /// InitDgv must run after InitializeComponent because it indexes dgv1.Columns[1], which
        /// exists only once the designer has added the Name and Weight columns.
        /// </summary>
        public AverageCombinedXxjFrm()
        {
            _listNewInfoPrice = new List<NewInfoPrice>();
            _avgXxjHelper = new AvgXxjHelper2();

            InitializeComponent();
            InitDgv();
            Helper.SetNumberToDgv(dgv1);
        }

        #region EventHandler

        /// <summary>
        /// Any text Convert.ToInt32 rejects, including an empty box, resets the box to "2"; setting
        /// Text here raises TextChanged again, and that nested call then parses "2" successfully.
        /// </summary>
        private void TxtRateTextChanged(object sender, EventArgs e)
        {
            try
            {
                _equalType = Convert.ToInt32(txtRate.Text);
            }
            catch
            {
                txtRate.Text = "2";
                _equalType = 2;
            }
        }

        /// <summary>
        /// Same reset pattern for decimals: unparsable text such as "abc" or an empty box falls
        /// back to 0.1, and the re-raised TextChanged parses that value.
        /// </summary>
        private void txtSale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _rate = Convert.ToDecimal(txtSale.Text);
            }
            catch
            {
                txtSale.Text = @"0.1";
                _rate = 0.1M;
            }
        }

        /// <summary>
        /// Both ways of adding files end with SetDgv so the grid shows the newly appended rows.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFiles();
            SetDgv();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Deldet();
            SetDgv();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// FileDrop data holds full paths; GetFileListByFilterName then discards anything that is
        /// not .mdb or .xml.
        /// </summary>
        private void dgv1_DragDrop(object sender, DragEventArgs e)
        {
            IEnumerable<string> filePathList = (IEnumerable<string>)e.Data.GetData(DataFormats.FileDrop, true);
            AnalysisFile(filePathList);
            SetDgv();
        }

        /// <summary>
        /// Accepts whatever effect the drag source offers, so any drag is allowed over the grid;
        /// filtering happens only on drop.
        /// </summary>
        private void dgv1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty grid has nothing to combine, and a cancelled save dialog returns an empty
            // string, so both cases exit before any file is written.
            if (dgv1.Rows.Count <= 0) return;
            var filePath = ShowSaveFileDialog();
            if (string.IsNullOrEmpty(filePath)) return;
            IWaitDialogChanger waitDialog = WaitUtils.NewWait("提交该类型信息价数据", "正在生成信息价文件...", this);
            try
            {
                // With one row there is no combining, only scaling by _rate; _equalType is not
                // used, and the row's weight appears only in the comment, normalised to 1.
                if (dgv1.Rows.Count == 1)
                {
                    var xxjbList = GetRateXxjList(_listNewInfoPrice, _rate);
                    CreateNewXxjFile(xxjbList, filePath);
                }
                else
                {
                    // With several rows, each file is loaded in full and paired with the weight
                    // currently shown in its grid row.
                    List<XxjbGroup> xxjbGroups = GetAllXxjBGroupList();
                    waitDialog.SetDescription("正在打开文件...");
                    var altsGroup = _avgXxjHelper.GetAvgXxjList(xxjbGroups, _equalType, _rate);
                    waitDialog.SetDescription("正在打开文件2...");
                    CreateNewXxjFile(altsGroup, filePath);
                }
            }
            finally
            {
                // Disposing in finally closes the wait dialog even if loading or writing throws;
                // in that case the exception propagates and the completion message is skipped.
                if (waitDialog != null)
                {
                    waitDialog.Dispose();
                }
            }

            MessageBox.Show("处理完毕，打开此文件即可");
            Activate();
        }

        #endregion

        #region 数据分析函数

        #region SetDgv

        /// <summary>
        /// AutoGenerateColumns is off, so only the designer's Name and Weight columns appear, bound
        /// through their DataPropertyName; AllowDrop is required for the drag events to fire.
        /// </summary>
        private void InitDgv()
        {
            dgv1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.AutoGenerateColumns = false;
            dgv1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.MultiSelect = true;
            dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv1.DefaultCellStyle.SelectionBackColor = Color.CornflowerBlue;
            dgv1.AllowDrop = true;
        }

        /// <summary>
        /// Clearing DataSource first forces a rebind; a List&lt;T&gt; raises no change
        /// notifications, and reassigning the same reference alone would not be treated as a
        /// change.
        /// </summary>
        private void SetDgv()
        {
            dgv1.DataSource = null;
            dgv1.DataSource = _listNewInfoPrice;
        }

        #endregion

        #region GetFieldMethodValue

        /// <summary>
        /// Sorts ascending because SelectedRows follows selection order, not row order; the result
        /// is empty when nothing is selected.
        /// </summary>
        private int[] GetSelectRowIndexArray()
        {
            int[] selectRowIndex;
            selectRowIndex = new int[dgv1.SelectedRows.Count];
            for (int i = 0; i < dgv1.SelectedRows.Count; i++)
            {
                selectRowIndex[i] = dgv1.SelectedRows[i].Index;
            }

            Array.Sort(selectRowIndex);
            return selectRowIndex;
        }

        #endregion

        #region DeleateDGv

        /// <summary>
        /// Removes rows from the highest index down: with rows 1 and 3 selected, removing 1 first
        /// would shift old row 3 to index 2. The grid is not refreshed here; callers follow with
        /// SetDgv.
        /// </summary>
        private void Deldet()
        {
            int[] selectRowIndex = GetSelectRowIndexArray();
            if (selectRowIndex == null || selectRowIndex.Count() == 0) return;
            foreach (int i in selectRowIndex.Reverse())
            {
                _listNewInfoPrice.RemoveAt(i);
            }
        }

        #endregion

        #region 根据文件得到目标数据

        /// <summary>
        /// Returns full paths, or null on cancel; the out array receives the file names with
        /// extensions from SafeFileNames, or stays empty on cancel.
        /// </summary>
        private string[] ShowOpenFileDialog(out string[] fileListWithOutExt)
        {
            var openFileDialog = new OpenFileDialog();
            try
            {
                openFileDialog.Multiselect = true;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.InitialDirectory = QdPath.GetSystemInfoPricePath();
                openFileDialog.Filter = @"Excel文件(*.mdb)|*.mdb";
                fileListWithOutExt = new string[0];
                if (openFileDialog.ShowDialog() != DialogResult.OK) return null;
                fileListWithOutExt = openFileDialog.SafeFileNames;
                return openFileDialog.FileNames;
            }
            finally
            {
                openFileDialog.Dispose();
            }
        }

        /// <summary>
        /// The two arrays are parallel, and both must be non-empty before any rows are appended.
        /// </summary>
        private void OpenFiles()
        {
            var fileListWithOutExt = new string[0];
            string[] filePathAndFileNameList = ShowOpenFileDialog(out fileListWithOutExt);
            if (filePathAndFileNameList == null || !filePathAndFileNameList.Any()) return;
            if (fileListWithOutExt == null || !fileListWithOutExt.Any()) return;
            GetNewInfoPriceList(filePathAndFileNameList, fileListWithOutExt);
        }

        /// <summary>
        /// Keeps .mdb and .xml files by exact, case-sensitive comparison, so "A.MDB" is dropped.
        /// Returns paths and extension-less names as parallel arrays, both empty when nothing
        /// matches.
        /// </summary>
        private string[] GetFileListByFilterName(IEnumerable<string> filePathList, out string[] fileListWithOutExt)
        {
            var filePathAndFileNameList = filePathList.ToList().FindAll(delegate(string i)
            {
                var d2 = Path.GetExtension(i);
                return d2 == ".mdb" || d2 == ".xml";
            });
            fileListWithOutExt = new string[0];
            if (filePathAndFileNameList.Count != 0)
            {
                string[] array = new string[filePathAndFileNameList.Count];
                fileListWithOutExt = new string[filePathAndFileNameList.Count];
                for (int i = 0; i < filePathAndFileNameList.Count; i++)
                {
                    array[i] = filePathAndFileNameList[i];
                    fileListWithOutExt[i] = Path.GetFileNameWithoutExtension(filePathAndFileNameList[i]);
                }

                return array;
            }

            return new string[0];
        }

        #endregion

        #region AnalysisFile

        private void AnalysisFile(IEnumerable<string> filePathList)
        {
            var fileListWithOutExt = new string[0];
            string[] filePathAndFileNameList = GetFileListByFilterName(filePathList, out fileListWithOutExt);
            if (filePathAndFileNameList == null || !filePathAndFileNameList.Any()) return;
            if (fileListWithOutExt == null || !fileListWithOutExt.Any()) return;
            GetNewInfoPriceList(filePathAndFileNameList, fileListWithOutExt);
        }

        /// <summary>
        /// Appends without checking for duplicates, so the same file added twice gets two rows and
        /// counts twice in the weights. Name is the text before the first '.', so "A.B.mdb" gives
        /// "A"; weight starts at 1.0.
        /// </summary>
        private void GetNewInfoPriceList(string[] filePathAndFileNameList, string[] fileNameList)
        {
            for (int i = 0; i < filePathAndFileNameList.Length; i++)
            {
                var newInfoPrice = new NewInfoPrice { Path = filePathAndFileNameList[i], Name = fileNameList[i].Split('.').FirstOrDefault(), Weight = 1.0m };
                _listNewInfoPrice.Add(newInfoPrice);
            }
        }

        #endregion

        #region GetAllXxjBGroupList

        /// <summary>
        /// Loads every file's rows, with weights in a parallel list at the same index; `using var`
        /// disposes each connection at the end of its iteration.
        /// </summary>
        private List<List<XXJB>> GetAllXxjBList2(out List<decimal> pathWeightList)
        {
            List<List<XXJB>> allXxjbList = new List<List<XXJB>>();
            pathWeightList = new List<decimal>();
            foreach (NewInfoPrice item in _listNewInfoPrice)
            {
                using var xxjDb = new XxjMaterialDataDb(item.Path, "YOUR_DB_PASSWORD");
                allXxjbList.Add(xxjDb.XXjMaterialData.All().ToList());
                pathWeightList.Add(item.Weight);
            }

            return allXxjbList;
        }

        #endregion

        /// <summary>
        /// Loads each file the same way, but packs its rows and weight into one XxjbGroup per file,
        /// in list order.
        /// </summary>
        private List<XxjbGroup> GetAllXxjBGroupList()
        {
            var result = new List<XxjbGroup>();
            foreach (NewInfoPrice item in _listNewInfoPrice)
            {
                using var xxjDb = new XxjMaterialDataDb(item.Path, "YOUR_DB_PASSWORD");
                var bGroup = new XxjbGroup { XxjbList = new List<XXJB>() };
                bGroup.XxjbList.AddRange(xxjDb.XXjMaterialData.All().ToList());
                bGroup.XxjbWeight = item.Weight;
                result.Add(bGroup);
            }

            return result;
        }

        /// <summary>
        /// Reads only the first file. For example, CLDJ 100 with rate 0.9 becomes 90, and bhscldj
        /// is scaled the same way, while JGM is replaced by whatever GetAvgJgm returns. The
        /// connection is closed explicitly because there is no using.
        /// </summary>
        private List<XXJB> GetRateXxjList(List<NewInfoPrice> listNewInfoPrice, decimal rate)
        {
            var xxjDb = new XxjMaterialDataDb(listNewInfoPrice.FirstOrDefault().Path, "YOUR_DB_PASSWORD");
            List<XXJB> xxjbList = xxjDb.XXjMaterialData.All().ToList();
            foreach (XXJB item in xxjbList)
            {
                item.CLDJ = item.CLDJ * rate;
                item.bhscldj = item.bhscldj * rate;
                item.JGM = _avgXxjHelper.GetAvgJgm(item.JGM);
            }

            xxjDb.Connection.Close();
            return xxjbList;
        }

        #region GetTitle

        /// <summary>
        /// Picks the default save name by row count; zero rows yields null, but btnOk returns
        /// before that case can reach here.
        /// </summary>
        private string GetTitle()
        {
            int count = dgv1.Rows.Count;
            switch (count)
            {
                case 1:
                    return "云计价" + _listNewInfoPrice.First().Name + "调整比例" + _rate;
                case 2:
                    return GetLessName(_listNewInfoPrice[0].Name, _listNewInfoPrice[1].Name);
                default:
                    if (count >= 3)
                        return _listNewInfoPrice.First().Name.Replace("信息价", "人材机价格");
                    return null;
            }
        }

        /// <summary>
        /// The greedy regex matches the text between 第 and the last following 期. For name1 "X第3期",
        /// aLess is "X第期" and pre is "X第0期". If name2 is "X第4期", the names are equal after
        /// stripping, so the result is "X第期X第0期云计价X第期X第期]期".
        /// </summary>
        private string GetLessName(string name1, string name2)
        {
            Regex _rg = new Regex("(?i)(?<=第)(.*)(?=期)");
            string aLess = _rg.Replace(name1, "");
            string bLess = _rg.Replace(name2, "");
            string pre = _rg.Replace(name1, "0");
            string suffix = _rg.Replace(name2, "0");
            string joined = _rg.Replace(name2, "") + _rg.Replace(name2, "");
            // Compares the same two strings as aLess == bLess.
            bool sameName = _rg.Replace(name1, "") == _rg.Replace(name2, "");
            if (aLess == bLess)
            {
                if (sameName)
                    return aLess + pre + "云计价" + joined + "]期";
                return aLess + pre + "云计价" + suffix + "]期";
            }

            if (sameName)
                return aLess + pre + "云计价" + bLess + joined + "]期";
            return aLess + pre + "云计价" + bLess + suffix + "]期";
        }

        #endregion

        #region

        /// <summary>
        /// Weights are normalised to 4 decimals. For example, A with weight 1 and B with weight 3
        /// (sum 4) produce "权重调整:[A:0.25】【B:0.75调整比例1.0]。 ". Weights summing to zero make the
        /// division throw DivideByZeroException.
        /// </summary>
        private string GetComment()
        {
            decimal sumWeight = _listNewInfoPrice.Sum(x => x.Weight);
            string comment = _listNewInfoPrice.Aggregate(string.Empty, (current, item) =>
                current + "【" + item.Name + ":" + decimal.Round(item.Weight / sumWeight, 4,
                        MidpointRounding.AwayFromZero)
                    .ToString(CultureInfo.InvariantCulture));
            // Substring(1) removes the leading 【 so the later replacement does not put a stray 】
            // at the start.
            comment = "权重调整:[" + comment.Substring(1) + "调整比例" + _rate.ToString(CultureInfo.InvariantCulture) + "]。 ";
            comment = comment.Replace("云计价", "").Replace("【", "】【");
            return comment;
        }

        #endregion

        /// <summary>
        /// Order matters: the template is copied over the target, overwriting any existing file,
        /// before the rows and the comment are written into it.
        /// </summary>
        private void CreateNewXxjFile(List<XXJB> altsGroup, string fileName)
        {
            File.Copy(Path.Combine(QdPath.GetDataMbFile(), "XXJBandPJXXB-信息价.mdb"), fileName, true);
            copyNewFile(fileName, altsGroup);
            ModipfyPirceBook(fileName);
        }

        private void copyNewFile(string fileName, List<XXJB> altsGroup)
        {
            using var xxjDb = new XxjMaterialDataDb(fileName, "YOUR_DB_PASSWORD");
            xxjDb.InsertInfoIntoXxjbByList(altsGroup);
            xxjDb.Connection.Close();
        }

        /// <summary>
        /// The PJXXB object only carries the comment string, which is passed to
        /// InsertIntoPjxxbBySql.
        /// </summary>
        private void ModipfyPirceBook(string fileName)
        {
            var pjData = new PjxxjDataDb(fileName, "YOUR_DB_PASSWORD");
            try
            {
                var p = new PJXXB();
                p.PJGC = GetComment();
                pjData.Pjxxb.InsertIntoPjxxbBySql(p.PJGC);
            }
            finally
            {
                pjData.Dispose();
            }
        }

        /// <summary>
        /// The suggested file name comes from GetTitle, so it must be called while the grid and
        /// list still match; cancel returns an empty string, which btnOk checks.
        /// </summary>
        private string ShowSaveFileDialog()
        {
            var saveFileDialog = new SaveFileDialog();
            try
            {
                saveFileDialog.Filter = @"Excel文件(*.mdb)|*.mdb";
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.FileName = GetTitle();
                if (saveFileDialog.ShowDialog() != DialogResult.OK) return string.Empty;
                return saveFileDialog.FileName;
            }
            finally
            {
                saveFileDialog.Dispose();
            }
        }

        #endregion
    }
}
