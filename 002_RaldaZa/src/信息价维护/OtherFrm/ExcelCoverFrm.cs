/*
 * Lets the user pick an Excel workbook and merges its price rows into a material price store. The
 * store's location comes from Area, PreXxjName and PreXxjNameExtention, which the caller must set
 * before OK is clicked. Browse fills the read-only path box. OK reads the first sheet, finds a row
 * set holding all nine expected column titles, and turns each later row into a record whose BH
 * holds the 含税价 value. Rows whose BH matches a stored record update that record's prices, and the
 * rest are appended with running indexes after the store's current maximum.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RaldaZa.QD2013;
using System.Linq;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using RaldaZa.QD2013.Data.Entity;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using RaldaZa.QD2013.QDCommon;
using System.Threading;
using RaldaZa.QD2013.Data;
using DevExpress.Utils;
using RaldaZa.QD2013.Model;
using 信息价维护.OtherClass;

namespace 信息价维护.OtherFrm
{
    public partial class ExcelCoverFrm : Form
    {
        /// <summary>
        /// Sub-folder under the info-price root, used for the store path only when
        /// PreXxjNameExtention is .xls; the .xlsx branch uses 全国 instead.
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// Base file name of the store, trimmed before it is put into the path.
        /// </summary>
        public string PreXxjName { get; set; }

        /// <summary>
        /// Picks the folder branch by a case-insensitive check for .xls or .xlsx, and any other
        /// value makes OK return without writing. It is appended to the path unchanged, and a null
        /// value throws once the sheet has been parsed.
        /// </summary>
        public string PreXxjNameExtention { get; set; }

        /// <summary>
        /// Opened anew on each OK click that reaches the store step, and used by both the update
        /// and insert passes.
        /// </summary>
        private XxjMaterialDataDb _xxjMaterialDataDb;
        /// <summary>
        /// Database file name passed to XxjMaterialDataDb together with the computed store path.
        /// </summary>
        private readonly string MarketInformationComparisonDatabase = "市场信息价对比.sqlite";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.PictureBox pictureBox1;

        public ExcelCoverFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a confirmed dialog replaces the path, so cancelling keeps the earlier choice.
        /// Because the text box is disabled, this is the only way the path gets set.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Excel(*.xls)|*.xls|Excel(*.xlsx)|*.xlsx"
            })
            {
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;
                txtFilePath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Runs the whole import in one pass: header search, row parsing, duplicate check, update
        /// of matching records, then insert of the rest. Every early return happens before the
        /// first database write.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A missing or empty path makes the click do nothing.
            if (!File.Exists(txtFilePath.Text)) return;

            #region match table
            // Titles that must all be found. Both sides are compared with spaces and control
            // characters stripped, so 材料名称 in the sheet matches "材 料 名 称". The entries keep their
            // spaced form because the switch below matches on them.
            var matchList = new List<string>
            {
                "厂家", "含税价", "除税价", "不 含 税 价", "含税类型", "除税类型", "编码", "材 料 名 称", "规格型号"
            };
            // Maps each title to the column where it was first seen.
            var dir = new Dictionary<string, int>();
            #endregion

            #region matter column
            //编码 列 
            var idx = -1;
            var xlsx = new List<IMaterialData>();
            #endregion

            // Row currently being parsed, reported by the generic error handler.
            var ii = 0;

            #region openexcel
            try
            {
                using (var fs = new FileStream(txtFilePath.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // WorkbookFactory detects the .xls or .xlsx format from the stream, so the
                    // chosen filter has no effect here.
                    var wk = WorkbookFactory.Create(fs);
                    if (wk.NumberOfSheets > 0)
                    {
                        var sheet = wk.GetSheetAt(0);
                        // The header search covers rows below min(LastRowNum, 10). With LastRowNum
                        // 50 it scans up to row 9. With LastRowNum 4 it stops at row 3, so a title
                        // on the last row is never seen.
                        var rcount = sheet.LastRowNum > 10 ? 10 : sheet.LastRowNum;

                        dir.Clear();
                        // dir is not reset per row, so titles found on earlier rows count toward
                        // later ones. idx becomes the row on which the ninth title is completed.
                        for (var i = sheet.FirstRowNum; i < rcount; i++)
                        {
                            var hssfRow = sheet.GetRow(i);
                            if (hssfRow == null) continue;
                            for (var j = hssfRow.FirstCellNum; j < hssfRow.LastCellNum; j++)
                            {
                                string value = hssfRow.GetCell(j).ToStr().RemoveSpacesAndControls();
                                if (string.IsNullOrEmpty(value)) continue;
                                var val = matchList.FirstOrDefault(x => string.Compare(value, x.RemoveSpacesAndControls()) == 0);
                                // Only the first column holding a title is kept, so a repeated
                                // title further right is ignored.
                                if (val != null && !dir.ContainsKey(val)) dir.Add(val, j);
                            }

                            //如果找到匹配行了
                            if (!matchList.All(x => dir.ContainsKey(x))) continue;
                            idx = i;
                            break;
                        }

                        // Without all nine titles nothing is imported, and the using block still
                        // closes the file on return.
                        if (idx == -1)
                        {
                            SysUtils.ShowCxMsg("错误信息,未检测到标题行!!" + System.Environment.NewLine + "转换后的Excel没有检测到标题列",
                                "警告");
                            return;
                        }

                        var ddd = 0;
                        var nullCount = 0;
                        // Data runs from the row after the header through LastRowNum inclusive,
                        // and absent rows are skipped.
                        for (var i = idx + 1; i < sheet.LastRowNum + 1; i++)
                        {
                            ii = i;
                            var hssfRow = sheet.GetRow(i);
                            if (hssfRow == null) continue;
                            var tempXXJ = new XXJMaterialData();
                            // ddd counts blank cells among 除税价 and 不含税价 (0 to 2), and nullCount
                            // counts a blank 含税价 (0 or 1). Both are reset for each row.
                            ddd = 0;
                            nullCount = 0;
                            foreach (KeyValuePair<string, int> di in dir)
                            {
                                // Each title fills one property of the new record, with text
                                // stored after removing spaces and control characters.
                                switch (di.Key)
                                {
                                    case "编码":
                                        tempXXJ.MC = hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls();
                                        break;

                                    case "材 料 名 称":
                                        tempXXJ.GG = hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls();
                                        break;

                                    case "规格型号":
                                        tempXXJ.DW = hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls();
                                        break;

                                    case "厂家":
                                        tempXXJ.CLINFOBH = hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls();
                                        break;

                                    case "含税价":
                                        // The 含税价 text goes into BH, which later serves as the
                                        // match key against stored records.
                                        if (hssfRow.GetCell(di.Value) != null &&
                                            hssfRow.GetCell(di.Value).ToString().Length != 0)
                                            tempXXJ.BH = hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls();
                                        else
                                            nullCount++;
                                        break;

                                    case "除税价":
                                        var dvd = 0.0;
                                        if (hssfRow.GetCell(di.Value) != null &&
                                            hssfRow.GetCell(di.Value).ToString().Length != 0)
                                        {
                                            // Text that parses as a double is used directly.
                                            // Otherwise NumericCellValue is read, and if that
                                            // throws, the outer handler reports the row and
                                            // abandons the whole import.
                                            if (double.TryParse(hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls(), out dvd))
                                                tempXXJ.SQDJ = dvd;
                                            else
                                                try
                                                {
                                                    tempXXJ.SQDJ = hssfRow.GetCell(di.Value).NumericCellValue;
                                                }
                                                catch (Exception)
                                                {
                                                    throw;
                                                }
                                        }
                                        else
                                            ddd++;

                                        break;

                                    case "不 含 税 价":
                                        var dv1 = 0.0;
                                        if (hssfRow.GetCell(di.Value) != null
                                            && hssfRow.GetCell(di.Value).ToString().Length != 0)
                                        {
                                            // Same parsing as 除税价, stored in DJ.
                                            if (double.TryParse(hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls(), out dv1))
                                                tempXXJ.DJ = dv1;
                                            else
                                                try
                                                {
                                                    tempXXJ.DJ = hssfRow.GetCell(di.Value).NumericCellValue;
                                                }
                                                catch (Exception)
                                                {
                                                    throw;
                                                }
                                        }
                                        else
                                            ddd++;

                                        break;

                                    case "含税类型":
                                        tempXXJ.BHSFDJ = hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls();
                                        break;

                                    case "除税类型":
                                        tempXXJ.FDJ = hssfRow.GetCell(di.Value).ToStr().RemoveSpacesAndControls();
                                        break;
                                }
                            }

                            // A row is kept only when 含税价 is filled and at most one of the two
                            // price cells is blank. For example, ddd = 1 with nullCount = 0 is
                            // added, while ddd = 2 or nullCount = 1 drops the row.
                            if (ddd != 2 && nullCount != 1)
                            {
                                if (ddd == 0 || ddd == 1)
                                {
                                    if (nullCount == 0)
                                    {
                                        // Idx holds the sheet row for now, and rows that end up
                                        // inserted get it overwritten with a store index.
                                        tempXXJ.Idx = i;
                                        xlsx.Add(tempXXJ);
                                        continue;
                                    }
                                }
                                SysUtils.ShowCxMsg("未检测到材料的编码,名称", "警告");
                            }
                        }
                    }
                }
            }
            catch (IOException ee)
            {
                // An IOException, for example from a file locked by another program, is reported
                // with the file path and stops the import.
                SysUtils.CxMsgError(
                    string.Format("错误信息,打开文件失败！{0}已打开{0}{1}{0}{2}{0}请手动关闭后重试！",
                        System.Environment.NewLine,
                        txtFilePath.Text, System.Environment.NewLine, ee.Message), "警告");
                return;
            }
            catch (Exception dongCC)
            {
                // ii is NPOI's zero-based row index, one less than the row number Excel displays.
                SysUtils.CxMsgError(dongCC.Message + "读取到当前使用第" + ii + "行报错", "警告");
                return;
            }
            #endregion

            // An empty parse result ends quietly without opening the store.
            if (xlsx.Count <= 0) return;

            string dbPath;
            // Example: Area "X", PreXxjName " abc " and extension ".XLS" give <info-price
            // root>\X\abc.XLS.
            if (PreXxjNameExtention.ToLower() == ".xls")
            {
                dbPath = string.Format("{0}\\{1}{2}", Path.Combine(QdPath.GetSystemInfoPricePath(), Area),
                    PreXxjName.Trim(), PreXxjNameExtention);
            }
            else if (PreXxjNameExtention.ToLower() == ".xlsx")
            {
                dbPath = string.Format("{0}\\{1}{2}", Path.Combine(QdPath.GetSystemInfoPricePath(), "全国"),
                    PreXxjName.Trim(), PreXxjNameExtention);
            }
            else
            {
                return;
            }

            _xxjMaterialDataDb = new XxjMaterialDataDb(dbPath, MarketInformationComparisonDatabase);
            // Snapshot of all stored records, taken before any update or insert.
            var existList = Helper.Change2XxjMaterialData(_xxjMaterialDataDb.XXjMaterialData.All().ToList());
            var excelDic = new Dictionary<string, IMaterialData>();

            // Keys that occur more than once in the sheet. For example, BH values A, B, A yield
            // the single key A.
            var dd2 = xlsx.GroupBy(i => i.BH)
              .Where(p => p.Count() > 1);
            var table = new List<string>();
            foreach (var key in dd2)
            {
                table.Add(key.Key);
            }
            // Grows into a comma-wrapped list of duplicated keys, such as ",A," for the case
            // above.
            string bbb = ",";
            try
            {
                if (table.Count() > 0)
                {
                    foreach (var hh in table)
                    {
                        bbb += hh.ToString() + ",";
                    }
                    // Duplicates abort before any write. The error window opens modeless while
                    // this dialog stays open.
                    new ErrorFrm("错误信息,除税列或者含税预警数据需要大于0,请检查XXJ传入的数据" + bbb +
                            "请另外打开支持物资管理相关的文件进行屏幕截图并使用SETX转换，如果使用其他工具转化二次进入系统后数据不匹配无法添加").Show();
                    return;
                }
            }
            catch
            {
            }

            // Relies on the duplicate check above, since Dictionary.Add throws on a repeated key.
            foreach (var xxj in xlsx)
            {
                excelDic.Add(xxj.BH, xxj);
            }

            var updatedList = new List<IMaterialData>();
            foreach (var old in existList)
            {
                // Stored records without a matching key are left as they are.
                if (!excelDic.ContainsKey(old.BH)) continue;
                // Prices and CLINFOBH come from the sheet, while the FDJ and BHSFDJ passed to the
                // update keep the stored record's values.
                old.SHDJ = excelDic[old.BH].DJ;
                old.SQDJ = excelDic[old.BH].SQDJ;
                old.CLINFOBH = excelDic[old.BH].CLINFOBH;
                // The doubles reach decimal through their string form.
                var xxjb = new XXJB
                {
                    CLBH = old.BH,
                    CLDJ = Convert.ToDecimal(old.SHDJ.ToString()),
                    bhscldj = Convert.ToDecimal(old.SQDJ.ToString()),
                    JGM = old.CLINFOBH,
                    FDJ = old.FDJ,
                    bhsFDJ = old.BHSFDJ
                };
                _xxjMaterialDataDb.UpdateXxjbPrice(xxjb.CLBH, xxjb.JGM, xxjb.CLDJ, xxjb.bhscldj, xxjb.FDJ, xxjb.bhsFDJ, null);
                // The sheet object is recorded so that Except leaves it out of the insert pass.
                updatedList.Add(excelDic[old.BH]);
            }

            // Except is lazy and runs again in each of the next two loops. It yields the same xlsx
            // objects both times, so the Idx values set in the first loop are still present in the
            // second.
            var newList = xlsx.Except(updatedList);
            // Example: a stored maximum of 40 with three new rows gives indexes 41, 42 and 43 in
            // sheet order.
            var maxIdx = _xxjMaterialDataDb.XXjMaterialData.SelectMaxIdx().FirstOrDefault().Idx.ToInt();
            var offset = 0;
            foreach (var item in newList)
            {
                item.Idx = maxIdx + 1 + offset;
                offset++;
            }

            //导入主材
            foreach (var xxj in newList)
            {
                var xxjb = new XXJB
                {
                    CLBH = xxj.BH,
                    CLDJ = Convert.ToDecimal(xxj.DJ.ToString()),
                    bhscldj = Convert.ToDecimal(xxj.SQDJ.ToString()),
                    JGM = xxj.CLINFOBH,
                    Idx = xxj.Idx,
                    CLMC = xxj.MC,
                    CLGG = xxj.GG,
                    CLDW = xxj.DW,
                    bhsFDJ = xxj.BHSFDJ,
                    FDJ = xxj.FDJ
                };

                // New rows also carry the name, spec and unit columns, which the update pass does
                // not touch.
                _xxjMaterialDataDb.XXjMaterialData.InsertBySqlExtention(xxjb.CLBH, xxjb.CLDJ, xxjb.bhscldj,
                    xxjb.JGM, xxjb.Idx, xxjb.CLMC, xxjb.CLGG, xxjb.CLDW, xxjb.bhsFDJ, xxjb.FDJ);
            }
            Thread.Sleep(500);
            GC.Collect();
            // Reached only after both passes finish. Setting DialogResult closes a dialog shown
            // with ShowDialog and reports success to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose, not from finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the path row with an illustration stretched beneath it, and wires both buttons
        /// to their click handlers. The path box is disabled, so only btnBrowse_Click can fill it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "路径";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Enabled = false;
            this.txtFilePath.Location = new System.Drawing.Point(70, 11);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(558, 21);
            this.txtFilePath.TabIndex = 17;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(660, 11);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 18;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(756, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.ExcelCoverImage;
            this.pictureBox1.Location = new System.Drawing.Point(12, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1038, 447);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // ExcelCoverFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 505);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.label1);
            this.Name = "ExcelCoverFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Excel覆盖信息价";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
