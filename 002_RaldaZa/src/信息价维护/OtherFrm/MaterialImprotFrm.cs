/*
 * A Windows form that imports material prices from one Excel sheet into a CSV-backed price table.
 * The user picks a workbook through btnSimplify, which fills cbSheet with its sheet names. Import
 * then calls ReadExcelData, which finds a header row near the top of the sheet and maps each
 * recognised column onto an XXJMaterialData row. btnImport_Click stops if any material code
 * repeats. Otherwise it opens the target XxjMaterialDataDb and either updates stored rows whose
 * code matches (name-alignment mode) or inserts every sheet row. discardCount carries state from
 * reading into the duplicate report and is reset only when the sheet selection changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.Data.Core.Material.Model;
using RaldaZa.QD2013.Data.Entity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using RaldaZa.QD2013;

namespace 信息价维护.OtherFrm
{
	public partial class MaterialImprotFrm : Form
	{
		private IContainer components = null;

		/// <summary>
		/// Supplies the file dialog behind btnSimplify and the extra sheet pass that ReadExcelData
		/// makes once the header row is known.
		/// </summary>
		private OtherClass.ExcelHelper excelHelper = new OtherClass.ExcelHelper();

		/// <summary>
		/// Passed as the second constructor argument to every XxjMaterialDataDb this form opens.
		/// </summary>
		private readonly string getSortMd5 = "DB_PASSWORD_PLACEHOLDER";

		/// <summary>
		/// Only "cjj" and "jcj" in any letter case lead to an import. With any other value Import
		/// returns without writing anything.
		/// </summary>
		private string preXxjNameExtention;

		/// <summary>
		/// The target table opened by btnImport_Click; a new instance is created for each import.
		/// </summary>
		private XxjMaterialDataDb tmpImportData;

		/// <summary>
		/// Counts rows whose code cell is missing or holds the header text "材料编号". ReadExcelData
		/// adds to it on every read, and only cbSheet_SelectedIndexChanged sets it back to zero.
		/// </summary>
		private int discardCount;

		/// <summary>
		/// Names the subfolder under the info-price path used as the target when the extension is
		/// "cjj".
		/// </summary>
		private string area;

		private string preXxjName;

		/// <summary>
		/// Filled by LoadBaseDatabases and LoadDatabasesFromDirectories with one database per
		/// matching file found.
		/// </summary>
		private List<XxjMaterialDataDb> baseList = new List<XxjMaterialDataDb>();

		/// <summary>
		/// When checked, Import updates prices on stored rows whose code appears in the sheet
		/// instead of inserting rows.
		/// </summary>
		private CheckBox ckbAlignByName;

		private TextBox txtPath;

		private GroupBox gpbSetting;

		private Button btnSimplify;

		private PictureBox pbResImg;

		private Button btnImport;

		private Button btnCancel;

		/// <summary>
		/// When checked, every row in the target table is deleted before the sheet's data is
		/// written.
		/// </summary>
		private System.Windows.Forms.CheckBox ckIgnoreWrongRow;

		private System.Windows.Forms.ProgressBar pbProgress;

		private Label lbHint;

		private System.Windows.Forms.ComboBox cbSheet;

		private Label label10;

		/// <summary>
		/// Must be set before Import is clicked, because btnImport_Click calls ToLower on it and a
		/// null value throws there.
		/// </summary>
		public string PreXxjNameExtention
		{
			get
			{
				return this.preXxjNameExtention;
			}
			set
			{
				this.preXxjNameExtention = value;
			}
		}

		public string Area
		{
			get
			{
				return this.area;
			}
			set
			{
				this.area = value;
			}
		}

		/// <summary>
		/// Trimmed and used as the base of the target file name, followed by the extension in
		/// square brackets.
		/// </summary>
		public string PreXxjName
		{
			get
			{
				return this.preXxjName;
			}
			set
			{
				this.preXxjName = value;
			}
		}

		public MaterialImprotFrm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Openwbook returns null when no file is chosen, and the form is then left unchanged.
		/// Otherwise the first sheet is preselected so that Import has a sheet name to read.
		/// </summary>
		private void btnSimplify_Click(object sender, EventArgs e)
		{
			string text = this.excelHelper.Openwbook();
			if (text == null)
			{
				return;
			}
			this.txtPath.Text = text;
			this.LoadSheetNames(this.txtPath.Text);
			if (this.cbSheet.Items.Count > 0)
			{
				this.cbSheet.Text = this.cbSheet.Items[0].ToString();
			}
		}

		/// <summary>
		/// Reads the selected sheet, checks that material codes are unique, then writes to the
		/// table chosen by PreXxjNameExtention. DialogResult is set to OK only on paths that finish
		/// the read and the write.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtPath.Text))
			{
				SysUtils.ShowCxMsg("请选择文件", "提示信息");
				return;
			}
			if (string.IsNullOrEmpty(this.cbSheet.Text))
			{
				SysUtils.ShowCxMsg("请选择文件", "提示信息");
			}
			if (!File.Exists(this.txtPath.Text))
			{
				return;
			}
			List<IMaterialData> list = new List<IMaterialData>();
			list = this.ReadExcelData();
			// A null list means ReadExcelData found no header row and has already shown which
			// columns are missing.
			if (list == null)
			{
				return;
			}
			if (list.Count <= 0)
			{
				base.DialogResult = DialogResult.OK;
				return;
			}
			string path = string.Empty;
			if (this.PreXxjNameExtention.ToLower() == "cjj")
			{
				// Example: with Area "X", PreXxjName "abc " and extension "CJJ", the path is
				// "<info price path>\X/abc[CJJ].csv". The comparison lowercases the extension, but
				// the file name keeps its original case.
				path = string.Format("{0}/{1}[{2}].csv", Path.Combine(QdPath.GetSystemInfoPricePath(), this.Area), this.PreXxjName.Trim(), this.PreXxjNameExtention);
			}
			else if (this.PreXxjNameExtention.ToLower() == "jcj")
			{
				path = string.Format("{0}/{1}[{2}].csv", Path.Combine(QdPath.GetSystemInfoPricePath(), "导入数据"), this.PreXxjName.Trim(), this.PreXxjNameExtention);
			}
			else
			{
				return;
			}
			this.tmpImportData = new XxjMaterialDataDb(path, this.getSortMd5);
			// A snapshot of the stored rows, taken before any deletion; name-alignment mode works
			// from this copy.
			List<XXJMaterialData> existingList = OtherClass.Helper.Change2XxjMaterialData(MaterialImprotFrm.ConvertToList(this.tmpImportData.SelectAll()));
			if (this.ckIgnoreWrongRow.Checked)
			{
				this.tmpImportData.DeleteAll();
			}
			Dictionary<string, IMaterialData> dictionary = new Dictionary<string, IMaterialData>();
			int rowNumber = 0;
			int duplicateCount = 0;
			string errorText = "";
			foreach (IMaterialData material in list)
			{
				// Rows without a code are skipped and do not advance rowNumber.
				if (string.IsNullOrEmpty(material.CLM))
				{
					continue;
				}
				try
				{
					rowNumber++;
					// Dictionary.Add throws on a repeated code, and the catch counts it. Example:
					// codes A, B, A with discardCount 1 give rowNumber 1, 2, then 3 for the
					// repeat. Because it is the first duplicate, 1 is added, so the message
					// reports row 4.
					dictionary.Add(material.CLM, material);
				}
				catch
				{
					duplicateCount++;
					if (duplicateCount < 2)
					{
						rowNumber += this.discardCount;
					}
					// Each duplicate prepends "编号" to the text built so far. A second duplicate B
					// on row 5 yields "编号编号“A”第4行导入时被放弃！“B”第5行导入时被放弃！".
					errorText = string.Concat(new string[]
					{
						"编号",
						errorText,
						"“",
						material.CLM,
						"”"
					});
					errorText += string.Format("第{0}行导入时被放弃！", rowNumber);
				}
			}
			// Any duplicate ends the import here and lists the discarded rows in an ErrorFrm. No
			// row is inserted or updated.
			if (!string.IsNullOrEmpty(errorText))
			{
				new ErrorFrm(string.Format(errorText.TrimEnd(new char[]
				{
					';'
				}) + "格式不正确。", new object[0])).Show();
				return;
			}
			List<IMaterialData> matchedList = new List<IMaterialData>();
			List<XXJB> updatedList = new List<XXJB>();
			// Only rows already stored and whose code is in the sheet are touched; codes found
			// only in the sheet are not added in this mode.
			if (this.ckbAlignByName.Checked)
			{
				int updatedCount = 0;
				foreach (XXJMaterialData existing in existingList)
				{
					if (!dictionary.ContainsKey(existing.CLM))
					{
						continue;
					}
					// The sheet's DJ becomes the stored SHDJ, and SHDJ then feeds CLDJ below.
					existing.SHDJ = dictionary[existing.CLM].DJ;
					existing.SQDJ = dictionary[existing.CLM].SQDJ;
					existing.CLINFOBH = dictionary[existing.CLM].CLINFOBH;
					XXJB xxjb = new XXJB();
					xxjb.CLBH = existing.BH;
					xxjb.CLDJ = new decimal?(Convert.ToDecimal(existing.SHDJ.ToString()));
					xxjb.bhscldj = new decimal?(Convert.ToDecimal(existing.SQDJ.ToString()));
					xxjb.JGM = existing.CLINFOBH;
					// The range strings come from the stored row, not the sheet. They are passed
					// on only when one of them already contains '~', the separator ReadExcelData
					// writes for ranges.
					if (existing.FDJ.Contains("~") || existing.BHSFDJ.Contains("~"))
					{
						xxjb.FDJ = existing.FDJ;
						xxjb.bhsFDJ = existing.BHSFDJ;
					}
					xxjb.CLM = existing.CLM;
					xxjb.BZ = existing.BZ;
					xxjb.pp = existing.PP;
					updatedList.Add(xxjb);
					this.tmpImportData.UpdateXxjbPrice2(xxjb.CLM, xxjb.JGM, xxjb.CLDJ, xxjb.bhscldj, xxjb.FDJ, xxjb.bhsFDJ, xxjb.CLBH, xxjb.BZ, null);
					updatedCount++;
					// The bar's maximum is the number of stored rows, not the number of matches.
					this.UpdateProgress(updatedCount, existingList.ToList<XXJMaterialData>().Count);
					matchedList.Add(dictionary[existing.CLM]);
				}
				base.DialogResult = DialogResult.OK;
				return;
			}
			int importedCount = 0;
			IEnumerable<IMaterialData> source = list.Except(matchedList);
			if (!this.ckbAlignByName.Checked)
			{
				source = list;
			}
			// Each row read from the sheet is inserted as a new record, except for the skips
			// below.
			foreach (IMaterialData material in source)
			{
				try
				{
					XXJB xxjb = new XXJB();
					xxjb.CLBH = material.BH;
					xxjb.CLDJ = new decimal?(Convert.ToDecimal(material.DJ.ToString()));
					xxjb.bhscldj = new decimal?(Convert.ToDecimal(material.SQDJ.ToString()));
					xxjb.JGM = material.CLINFOBH;
					xxjb.Idx = new int?(material.Idx);
					xxjb.CLMC = material.MC;
					xxjb.CLGG = material.GG;
					xxjb.CLDW = material.DW;
					xxjb.BZ = material.BZ;
					if (xxjb.CLM != "材料编号" && (!string.IsNullOrEmpty(material.FDJ) || !string.IsNullOrEmpty(material.BHSFDJ)))
					{
						xxjb.bhsFDJ = material.BHSFDJ;
						xxjb.FDJ = material.FDJ;
					}
					xxjb.CLM = material.CLM;
					xxjb.pp = material.PP;
					importedCount++;
					// Drops a row that has no code when both price values print as empty text.
					if (string.IsNullOrEmpty(xxjb.CLM) && xxjb.bhscldj.ToString() == "" && xxjb.CLDJ.ToString() == "")
					{
						importedCount--;
						continue;
					}
					// Data reading starts at the header row itself, so the header comes back as a
					// record whose code is "材料编号". That record is skipped here.
					if (xxjb.CLM == "材料编号")
					{
						importedCount--;
						continue;
					}
					this.tmpImportData.XXjMaterialData.InsertBySqlExtention2(xxjb.CLBH, xxjb.CLDJ, xxjb.bhscldj, xxjb.JGM, xxjb.Idx, xxjb.CLMC, xxjb.CLGG, xxjb.CLDW, xxjb.bhsFDJ, xxjb.FDJ, xxjb.BZ, xxjb.pp, xxjb.CLM);
					this.UpdateProgress(importedCount, source.ToList<IMaterialData>().Count);
				}
				catch
				{
					// Any failure while converting or inserting a row is replaced by this generic
					// exception, so the original error is lost.
					throw new Exception("导出转换异常");
				}
			}
			base.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// A value of -1 resets the bar to zero with the given maximum. Any other value is shown,
		/// with a repaint forced every 100 steps.
		/// </summary>
		private void UpdateProgress(int value, int maximum)
		{
			if (value == -1)
			{
				this.pbProgress.Value = 0;
				this.pbProgress.Maximum = maximum;
				this.pbProgress.Refresh();
				return;
			}
			this.pbProgress.Maximum = maximum;
			// The guard checks the bar's current value against the new Maximum before assigning.
			// ProgressBar throws ArgumentOutOfRangeException for values above Maximum.
			if (this.pbProgress.Value <= this.pbProgress.Maximum)
			{
				this.pbProgress.Value = value;
			}
			// Repaints at values 0, 100, 200 and so on, to limit redraws during long imports.
			if (this.pbProgress.Value % 100 == 0)
			{
				this.pbProgress.Refresh();
			}
		}

		/// <summary>
		/// Clears baseList, then opens a database for each file with the given extension in the
		/// fixed folder. LoadDatabasesFromDirectories then recurses into every subfolder.
		/// </summary>
		private List<XxjMaterialDataDb> LoadBaseDatabases()
		{
			this.baseList.Clear();
			DirectoryInfo directoryInfo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "Data\\DbMat\\87b6ceb13638a7373afce5bb057938b9\\");
			DirectoryInfo[] directories = directoryInfo.GetDirectories();
			foreach (FileInfo fileInfo in directoryInfo.GetFiles())
			{
				if (fileInfo.Extension == ".d2451582c18bc4137e90c9a8ee2fa548")
				{
					this.baseList.Add(new XxjMaterialDataDb(fileInfo.FullName, this.getSortMd5));
				}
			}
			this.LoadDatabasesFromDirectories(directories);
			return this.baseList;
		}

		/// <summary>
		/// Depth-first: the files of each folder are added before its subfolders are searched, and
		/// an empty array ends the recursion.
		/// </summary>
		private void LoadDatabasesFromDirectories(DirectoryInfo[] directories)
		{
			if (!directories.Any<DirectoryInfo>())
			{
				return;
			}
			foreach (DirectoryInfo directory in directories)
			{
				DirectoryInfo current = new DirectoryInfo(directory.FullName);
				DirectoryInfo[] subDirectories = current.GetDirectories();
				foreach (FileInfo fileInfo in current.GetFiles())
				{
					if (fileInfo.Extension == ".d2451582c18bc4137e90c9a8ee2fa548" || fileInfo.Extension == "d2451582c18bc4137e90c9a8ee2fa548")
					{
						this.baseList.Add(new XxjMaterialDataDb(fileInfo.FullName, this.getSortMd5));
					}
				}
				this.LoadDatabasesFromDirectories(subDirectories);
			}
		}

		/// <summary>
		/// For each database, in order, collects the sheet items whose CLBH is a stored CLBH. The
		/// result holds one list per database. ToDictionary throws if a database holds the same
		/// CLBH twice.
		/// </summary>
		private List<List<CLB>> MatchExcelItems(List<XxjMaterialDataDb> databases, List<CLB> excelItems)
		{
			List<List<CLB>> list = new List<List<CLB>>();
			List<List<CLB>> list2 = new List<List<CLB>>();
			foreach (XxjMaterialDataDb current in databases)
			{
				List<XXJB> source = current.XXjMaterialData.All().ToList<XXJB>();
				Dictionary<string, XXJB> dic = source.ToDictionary((XXJB item) => item.CLBH);
				List<CLB> matched = excelItems.Where((CLB excelItem) => dic.ContainsKey(excelItem.CLBH)).ToList<CLB>();
				if (matched != null)
				{
					list.Add(matched);
				}
				else
				{
					list2.Add(matched);
				}
			}
			if (list != null)
			{
				return list;
			}
			return list2;
		}

		/// <summary>
		/// Copies each DataRow into a new XXJB by matching column names to writable property names
		/// exactly. DBNull leaves the property at its default. SetValue does no conversion, so a
		/// column whose type differs from its property throws.
		/// </summary>
		public static List<XXJB> ConvertToList(DataTable dt)
		{
			List<XXJB> list = new List<XXJB>();
			string name = string.Empty;
			foreach (DataRow dataRow in dt.Rows)
			{
				XXJB item = new XXJB();
				foreach (PropertyInfo property in item.GetType().GetProperties())
				{
					name = property.Name;
					if (dt.Columns.Contains(name) && property.CanWrite)
					{
						object value = dataRow[name];
						if (value != DBNull.Value)
						{
							property.SetValue(item, value, null);
						}
					}
				}
				list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// Returns an empty list when the file is missing or cannot be read as an .xls or .xlsx
		/// workbook, and never throws.
		/// </summary>
		public static List<string> 读入页签列表(string 文件名)
		{
			List<string> list = new List<string>();
			List<string> result;
			try
			{
				if (File.Exists(文件名))
				{
					// FileShare.ReadWrite lets the file open even while another process has it
					// open for writing. NPOI reads the whole workbook into memory, so the stream
					// can be closed right after Create.
					FileStream fileStream = new FileStream(文件名, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					IWorkbook workbook = WorkbookFactory.Create(fileStream);
					fileStream.Close();
					for (int i = 0; i < workbook.NumberOfSheets; i++)
					{
						list.Add(workbook.GetSheetAt(i).SheetName);
					}
					result = list;
				}
				else
				{
					result = list;
				}
			}
			catch
			{
				result = list;
			}
			return result;
		}

		/// <summary>
		/// An unreadable or missing file gives an empty list, which leaves the combo box empty.
		/// </summary>
		private void LoadSheetNames(string fileName)
		{
			this.cbSheet.Items.Clear();
			this.cbSheet.Items.AddRange(MaterialImprotFrm.读入页签列表(fileName).ToArray());
		}

		/// <summary>
		/// Finds the header row, then turns each row from the header down into one XXJMaterialData.
		/// Returns null if no header is found and an empty list if no path is set.
		/// </summary>
		private List<IMaterialData> ReadExcelData()
		{
			// Cell text must equal one of these names exactly (string.Compare is case-sensitive)
			// to count as a header. "是否含税单价" has no case in the row mapping below, so it only
			// helps detect the header.
			List<string> allColumns = new List<string>
			{
				"是否含税单价",
				"品牌",
				"材料编号",
				"税前单价",
				"含税单价",
				"价格信息编号",
				"单价",
				"名称",
				"规格型号",
				"单位",
				"备注",
				"施工说明"
			};
			// A row is accepted as the header when every name in this list or every name in
			// alternativeColumns has been seen. The two lists differ only in their first entry.
			List<string> requiredColumns = new List<string>
			{
				"是否含税单价",
				"材料编号",
				"税前单价",
				"含税单价",
				"价格信息编号",
				"名称",
				"规格型号",
				"备注"
			};
			List<string> alternativeColumns = new List<string>
			{
				"品牌",
				"材料编号",
				"税前单价",
				"含税单价",
				"价格信息编号",
				"名称",
				"规格型号",
				"备注"
			};
			List<IMaterialData> list = new List<IMaterialData>();
			if (string.IsNullOrEmpty(this.txtPath.Text))
			{
				return list;
			}
			Dictionary<string, int> dir = new Dictionary<string, int>();
			int headerRowIndex = -1;
			using (FileStream fileStream = new FileStream(this.txtPath.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				IWorkbook workbook = WorkbookFactory.Create(fileStream);
				if (workbook.NumberOfSheets > 0)
				{
					ISheet sheet = workbook.GetSheet(this.cbSheet.Text);
					// At most rows FirstRowNum to 9 are scanned. If LastRowNum is 4, scanRowCount
					// is 4, so rows 0 to 3 are checked.
					int scanRowCount = (sheet.LastRowNum > 10) ? 10 : sheet.LastRowNum;
					dir.Clear();
					for (int i = sheet.FirstRowNum; i < scanRowCount; i++)
					{
						IRow row = sheet.GetRow(i);
						if (row != null)
						{
							// LastCellNum is one past the last cell, so capping it at 11 limits
							// the search to columns 0 to 10.
							int lastCell = (row.LastCellNum <= 11) ? ((int)row.LastCellNum) : 11;
							for (int column = (int)row.FirstCellNum; column < lastCell; column++)
							{
								string str = (row.GetCell(column) == null) ? string.Empty : row.GetCell(column).ToString();
								if (!string.IsNullOrEmpty(str))
								{
									string header = allColumns.FirstOrDefault((string x) => string.Compare(str, x) == 0);
									// dir is not cleared between rows, so headers spread over
									// several rows add up. The first column found for a name is
									// kept.
									if (header != null && !dir.ContainsKey(header))
									{
										dir.Add(header, column);
									}
								}
							}
							if (!requiredColumns.All((string x) => dir.ContainsKey(x)))
							{
								if (!alternativeColumns.All((string x) => dir.ContainsKey(x)))
								{
									continue;
								}
							}
							headerRowIndex = i;
							break;
						}
					}
					if (headerRowIndex == -1)
					{
						// Only required columns are listed. Each one found missing is prepended,
						// so the message lists them in reverse order.
						string missing = "";
						foreach (string current in requiredColumns)
						{
							if (!dir.Keys.Contains(current))
							{
								missing = string.Format("未含有“{0}”", current) + "；" + missing;
							}
						}
						SysUtils.ShowCxMsg(string.Format("请检查导入数据的内容是否完整，{0}将导入数据恢复为初始值！", missing.TrimEnd(new char[]
						{
							'；'
						}) + "。") + Environment.NewLine, "提示信息");
						return null;
					}
					this.excelHelper.ObtainRateinfoFromExcel(this.txtPath.Text, this.cbSheet.Text);
					// Reads through LastRowNum inclusive but stops at the first missing row,
					// ignoring every row after it.
					for (int j = headerRowIndex; j < sheet.LastRowNum + 1; j++)
					{
						IRow dataRow = sheet.GetRow(j);
						if (dataRow == null)
						{
							break;
						}
						XXJMaterialData material = new XXJMaterialData();
						foreach (KeyValuePair<string, int> pair in dir)
						{
							switch (pair.Key)
							{
								case "材料编号":
									{
										ICell cell = dataRow.GetCell(pair.Value);
										if (cell != null)
										{
											// Any row whose code cell holds the header text, or
											// has no cell at all, adds one to discardCount.
											material.CLM = cell.ToString();
											if (cell.ToString() == "材料编号")
											{
												this.discardCount++;
												break;
											}
											break;
										}
										else
										{
											if (cell == null)
											{
												this.discardCount++;
												break;
											}
											break;
										}
									}
								case "施工说明":
									{
										ICell cell = dataRow.GetCell(pair.Value);
										if (cell != null)
										{
											// The "施工说明" column fills BH, which the insert path
											// stores as CLBH.
											material.BH = cell.ToString();
											break;
										}
										break;
									}
								case "含税单价":
									{
										ICell cell = dataRow.GetCell(pair.Value);
										if (cell == null)
										{
											material.DJ = 0.0;
											break;
										}
										// A string holding '-' is read as a price range. For
										// example, "12-15" becomes FDJ "12~15", and DJ is not set
										// from it. Other strings are parsed, and unparsable text
										// gives 0.
										if (cell != null && cell.ToString().Length != 0 && !(cell.ToString() == ""))
										{
											switch (cell.CellType)
											{
												case CellType.String:
													{
														double dj = 0.0;
														double.TryParse(cell.ToString(), out dj);
														if (cell.CellType == CellType.String && cell.ToString().Contains('-'))
														{
															material.FDJ = cell.ToString().Replace('-', '~');
															break;
														}
														material.DJ = dj;
														break;
													}
												case CellType.Numeric:
													material.DJ = cell.NumericCellValue;
													break;
												case CellType.Formula:
													// Formula results are rounded to two decimals. Blank
													// cells take the else branch and become 0, and other
													// cell types leave DJ unchanged.
													material.DJ = Math.Round(Convert.ToDouble(cell.NumericCellValue.ToString()), 2);
													break;
											}
										}
										else
										{
											if (cell.ToString().Length == 0)
											{
												material.DJ = 0.0;
											}
										}
										break;
									}
								case "税前单价":
									{
										ICell cell = dataRow.GetCell(pair.Value);
										if (cell == null)
										{
											material.SQDJ = 0.0;
											break;
										}
										if (cell != null && cell.ToString().Length != 0 && !string.IsNullOrEmpty(cell.ToString()))
										{
											switch (cell.CellType)
											{
												case CellType.String:
													{
														double sqdj = 0.0;
														// Unlike the DJ columns, SQDJ is assigned before the
														// range check. So "12-15", which does not parse,
														// sets SQDJ to 0 and BHSFDJ to "12~15".
														double.TryParse(cell.ToString(), out sqdj);
														material.SQDJ = sqdj;
														if (cell.CellType == CellType.String && cell.ToString().Contains('-'))
														{
															material.BHSFDJ = cell.ToString().Replace('-', '~');
															break;
														}
														break;
													}
												case CellType.Numeric:
													material.SQDJ = cell.NumericCellValue;
													break;
												case CellType.Formula:
													material.SQDJ = Math.Round(Convert.ToDouble(cell.NumericCellValue.ToString()), 2);
													break;
											}
										}
										else
										{
											if (cell.ToString().Length == 0)
											{
												material.SQDJ = 0.0;
											}
										}
										break;
									}
								case "名称":
									material.MC = (dataRow.GetCell(pair.Value) == null) ? string.Empty : dataRow.GetCell(pair.Value).ToString();
									break;
								case "规格型号":
									material.GG = (dataRow.GetCell(pair.Value) == null) ? string.Empty : dataRow.GetCell(pair.Value).ToString();
									break;
								case "单位":
									material.DW = (dataRow.GetCell(pair.Value) == null) ? string.Empty : dataRow.GetCell(pair.Value).ToString();
									break;
								case "价格信息编号":
									material.CLINFOBH = (dataRow.GetCell(pair.Value) == null) ? string.Empty : dataRow.GetCell(pair.Value).ToString();
									break;
								case "单价":
									{
										// This column writes DJ and FDJ just as "含税单价" does, so
										// when both are present one overwrites the other.
										ICell cell = dataRow.GetCell(pair.Value);
										if (cell == null)
										{
											material.DJ = 0.0;
											break;
										}
										if (cell != null && cell.ToString().Length != 0 && cell.ToString() != "")
										{
											switch (cell.CellType)
											{
												case CellType.String:
													{
														double dj = 0.0;
														double.TryParse(cell.ToString(), out dj);
														if (cell.CellType == CellType.String && cell.ToString().Contains('-'))
														{
															material.FDJ = cell.ToString().Replace('-', '~');
															break;
														}
														material.DJ = dj;
														break;
													}
												case CellType.Numeric:
													material.DJ = cell.NumericCellValue;
													break;
												case CellType.Formula:
													material.DJ = Math.Round(Convert.ToDouble(cell.NumericCellValue.ToString()), 2);
													break;
											}
										}
										else
										{
											if (cell.ToString().Length == 0)
											{
												material.DJ = 0.0;
											}
										}
										break;
									}
								case "备注":
									{
										ICell cell = dataRow.GetCell(pair.Value);
										if (cell != null)
										{
											// An empty note leaves BZ unchanged, but a missing
											// cell sets it to an empty string.
											if (string.IsNullOrEmpty(cell.ToString()))
											{
												break;
											}
											material.BZ = cell.ToString();
											break;
										}
										else
										{
											material.BZ = "";
											break;
										}
									}
								case "品牌":
									{
										ICell cell = dataRow.GetCell(pair.Value);
										if (cell != null)
										{
											if (!string.IsNullOrEmpty(cell.ToString()))
											{
												material.PP = cell.ToString();
												break;
											}
											break;
										}
										else
										{
											material.PP = "";
											break;
										}
									}
							}
						}
						// Idx keeps the zero-based sheet row index, and the insert path stores it
						// with each record.
						material.Idx = j;
						list.Add(material);
					}
				}
				return list;
			}
		}

		private void cbSheet_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Resets the count of discarded rows so that duplicate row numbers in the next import
			// refer to the newly chosen sheet.
			this.discardCount = 0;
		}

		#region Windows Forms Designer generated code

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ckbAlignByName = new System.Windows.Forms.CheckBox();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.gpbSetting = new System.Windows.Forms.GroupBox();
			this.cbSheet = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.lbHint = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.ckIgnoreWrongRow = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnSimplify = new System.Windows.Forms.Button();
			this.pbResImg = new System.Windows.Forms.PictureBox();
			this.gpbSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbResImg)).BeginInit();
			this.SuspendLayout();
			// 
			// ckbAlignByName
			// 
			this.ckbAlignByName.AutoSize = true;
			this.ckbAlignByName.Location = new System.Drawing.Point(630, 74);
			this.ckbAlignByName.Name = "ckbAlignByName";
			this.ckbAlignByName.Size = new System.Drawing.Size(156, 16);
			this.ckbAlignByName.TabIndex = 0;
			this.ckbAlignByName.Text = "按工料机名称和规格匹配";
			this.ckbAlignByName.UseVisualStyleBackColor = true;
			// 
			// txtPath
			// 
			this.txtPath.Location = new System.Drawing.Point(19, 32);
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new System.Drawing.Size(574, 21);
			this.txtPath.TabIndex = 1;
			// 
			// gpbSetting
			// 
			this.gpbSetting.Controls.Add(this.cbSheet);
			this.gpbSetting.Controls.Add(this.label10);
			this.gpbSetting.Controls.Add(this.lbHint);
			this.gpbSetting.Controls.Add(this.pbProgress);
			this.gpbSetting.Controls.Add(this.ckIgnoreWrongRow);
			this.gpbSetting.Controls.Add(this.btnCancel);
			this.gpbSetting.Controls.Add(this.btnImport);
			this.gpbSetting.Controls.Add(this.btnSimplify);
			this.gpbSetting.Controls.Add(this.txtPath);
			this.gpbSetting.Controls.Add(this.ckbAlignByName);
			this.gpbSetting.Location = new System.Drawing.Point(12, 12);
			this.gpbSetting.Name = "gpbSetting";
			this.gpbSetting.Size = new System.Drawing.Size(936, 209);
			this.gpbSetting.TabIndex = 3;
			this.gpbSetting.TabStop = false;
			this.gpbSetting.Text = "参数设置";
			// 
			// cbSheet
			// 
			this.cbSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSheet.FormattingEnabled = true;
			this.cbSheet.Location = new System.Drawing.Point(19, 101);
			this.cbSheet.Name = "cbSheet";
			this.cbSheet.Size = new System.Drawing.Size(574, 20);
			this.cbSheet.TabIndex = 9;
			this.cbSheet.SelectedIndexChanged += new System.EventHandler(this.cbSheet_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 78);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(65, 12);
			this.label10.TabIndex = 8;
			this.label10.Text = "请选择页签";
			// 
			// lbHint
			// 
			this.lbHint.AutoSize = true;
			this.lbHint.Location = new System.Drawing.Point(6, 141);
			this.lbHint.Name = "lbHint";
			this.lbHint.Size = new System.Drawing.Size(41, 12);
			this.lbHint.TabIndex = 7;
			this.lbHint.Text = "label1";
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(19, 165);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(574, 25);
			this.pbProgress.TabIndex = 6;
			// 
			// ckIgnoreWrongRow
			// 
			this.ckIgnoreWrongRow.AutoSize = true;
			this.ckIgnoreWrongRow.Location = new System.Drawing.Point(630, 101);
			this.ckIgnoreWrongRow.Name = "ckIgnoreWrongRow";
			this.ckIgnoreWrongRow.Size = new System.Drawing.Size(72, 16);
			this.ckIgnoreWrongRow.TabIndex = 5;
			this.ckIgnoreWrongRow.Text = "忽略错误";
			this.ckIgnoreWrongRow.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(792, 32);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(711, 32);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 3;
			this.btnImport.Text = "导入";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnSimplify
			// 
			this.btnSimplify.Location = new System.Drawing.Point(630, 32);
			this.btnSimplify.Name = "btnSimplify";
			this.btnSimplify.Size = new System.Drawing.Size(75, 23);
			this.btnSimplify.TabIndex = 2;
			this.btnSimplify.Text = "智能化";
			this.btnSimplify.UseVisualStyleBackColor = true;
			this.btnSimplify.Click += new System.EventHandler(this.btnSimplify_Click);
			// 
			// pbResImg
			// 
			this.pbResImg.Image = 信息价维护.Properties.Resources.cAxK1Jja8l();
			this.pbResImg.Location = new System.Drawing.Point(51, 227);
			this.pbResImg.Name = "pbResImg";
			this.pbResImg.Size = new System.Drawing.Size(897, 328);
			this.pbResImg.TabIndex = 4;
			this.pbResImg.TabStop = false;
			// 
			// MaterialImprotFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(973, 582);
			this.Controls.Add(this.pbResImg);
			this.Controls.Add(this.gpbSetting);
			this.Name = "MaterialImprotFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "工料机数据导入";
			this.gpbSetting.ResumeLayout(false);
			this.gpbSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbResImg)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
