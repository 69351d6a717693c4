using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Excel;
using NPOI.SS.UserModel;
using System.Drawing;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
	/// <summary>
	/// 导入扩展主要材料信息的工作表
	/// </summary>
	public partial class ImportZyclExcelForm : Form
	{
		private void ReLoad()
		{
			this.listBox1.Items.Clear();
			if (this.sheetHelper == null) return;
			Dictionary<int, Excel.Core.SheetHelper.RowExState> states = this.sheetHelper.GetStates();
			ISheet sheet = (ISheet)this.sheetHelper.Sheet;
			this.listBox1.SuspendLayout();
			// The upper bound is inclusive, so the row at LastRowNum is listed too.
			for (int i = sheet.FirstRowNum; i <= sheet.LastRowNum; i++)
			{
				// Rows that already have a non-blank Ident are skipped; only unidentified rows go
				// into the list.
				if (states.ContainsKey(i) && !string.IsNullOrWhiteSpace(states[i].Ident)) continue;
				IRow row = sheet.GetRow(i);
				if (row == null) continue;

				string val = string.Empty;
				foreach (ICell cell in row.Cells)
				{
					string tmp = pak.Helper.StrHelper.SBCtoDBCs(cell.ToString());
					if (string.IsNullOrWhiteSpace(tmp)) continue;
					// Non-blank cell texts are joined with " ;" and blank cells are left out, so a
					// row of three filled cells reads "a ;b ;c".
					if (!string.IsNullOrWhiteSpace(val)) val += " ;";
					val += tmp;
				}
				// State keeps the sheet row index so the list item can move the grid to that row
				// later.
				this.listBox1.Items.Add(new ImportZyclExcelForm.LocateItem { Display = val, State = i });
			}
			this.listBox1.ResumeLayout();
		}

		private void LoadData()
		{
			RebuildColumnsOnLoad();
		}

		private void RefreshData()
		{
			LoadData();
		}

		private void ImportZyclExcelForm_Load(object sender, System.EventArgs e)
		{
			this.RefreshData();
		}

		private void grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			e.Value = this.sheetHelper == null ? null : this.sheetHelper.GetDisplayValue(e.RowIndex, e.ColumnIndex);
		}

		private void grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (this.sheetHelper != null) this.sheetHelper.UpdateValue(e.RowIndex, e.ColumnIndex, e.Value);
		}

		private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Rectangle r;
			int left, top, rows, columns;
			StringFormat _fmt;
			// Header row: draws the standard value assigned to the sheet column in place of the
			// normal header text; columns with no value keep default painting.
			if (e.RowIndex == -1 && e.ColumnIndex >= 2 && this.sheetHelper != null)
			{
				string code = (string)this.sheetHelper.GetStandardValue(e.ColumnIndex - 2);
				if (!string.IsNullOrWhiteSpace(code))
				{
					Rectangle bounds = e.CellBounds;
					// Inflating the bounds by 2 before painting the background covers the border
					// lines around the header cell.
					bounds.Inflate(2, 2);
					e.PaintBackground(bounds, false);
					e.Graphics.DrawString(code, new System.Drawing.Font("微软雅黑", 9), SystemBrushes.ControlText, e.CellBounds, new StringFormat()
					{
						Alignment = StringAlignment.Center,
						LineAlignment = StringAlignment.Center,
						Trimming = StringTrimming.Character,
					});
					e.Handled = true;
				}
			}
			if (e.RowIndex < 0) return;
			if (e.ColumnIndex < 2) return;//非前两列不处理
			if (this.sheetHelper == null) return;
			// Only cells inside a merged region are custom painted; every cell of the region
			// repaints the same span, so the merged text shows whichever part is visible.
			if (!this.sheetHelper.GetMergeFirstCell(e.RowIndex, e.ColumnIndex - 2, out top, out left, out rows, out columns)) return;
			// Grid columns are shifted by 2 from sheet columns, so the merge origin at sheet
			// column left is drawn at grid column left + 2; rows map one to one.
			r = this.dataGridView1.GetCellDisplayRectangle(left + 2, top, false);
			// Widen the origin cell's rectangle to span the whole merge, e.g. columns = 3 adds the
			// widths of the next two grid columns.
			for (int m = left + 2 + 1; m < left + 2 + columns; m++) r.Width += this.dataGridView1.Columns[m].Width;
			for (int m = top + 1; m < top + rows; m++) r.Height += this.dataGridView1.Rows[m].Height;

			SolidBrush backBrush = new SolidBrush(e.CellStyle.BackColor);
			try
			{
				e.Graphics.FillRectangle(backBrush, r);
				string str = this.dataGridView1.Rows[top].Cells[left + 2].Value.ToString();
				if (!string.IsNullOrEmpty(str))
				{
					try
					{
						ICellStyle style = (ICellStyle)this.sheetHelper.GetCellStyle(top, left + 2);
						if (style == null)
						{
							_fmt = new StringFormat();
							_fmt.Trimming = StringTrimming.Character;
							_fmt.Alignment = StringAlignment.Center;
							_fmt.LineAlignment = StringAlignment.Center;
						}
						else
						{
							_fmt = new StringFormat();
							_fmt.Trimming = StringTrimming.Character;

							switch (style.Alignment)
							{
								case NPOI.SS.UserModel.HorizontalAlignment.Left:
									_fmt.Alignment = StringAlignment.Near;
									break;
								case NPOI.SS.UserModel.HorizontalAlignment.Center:
									_fmt.Alignment = StringAlignment.Center;
									break;
								case NPOI.SS.UserModel.HorizontalAlignment.Right:
									_fmt.Alignment = StringAlignment.Far;
									break;
							}

							switch (style.VerticalAlignment)
							{
								case NPOI.SS.UserModel.VerticalAlignment.Bottom:
									_fmt.LineAlignment = StringAlignment.Far;
									break;
								case NPOI.SS.UserModel.VerticalAlignment.Top:
									_fmt.LineAlignment = StringAlignment.Near;
									break;
								case NPOI.SS.UserModel.VerticalAlignment.Center:
									_fmt.LineAlignment = StringAlignment.Center;
									break;
							}
						}
						e.Graphics.DrawString(str, e.CellStyle.Font, Brushes.Black, r, _fmt);
					}
					catch (Exception ex)
					{
						System.Diagnostics.Trace.Write(ex.Message);
					}
				}
			}
			finally
			{
				if (backBrush != null) backBrush.Dispose();
			}
			// Shrinking by 2 keeps the border inside the merged area so neighbouring cells do not
			// paint over it.
			r.Width = r.Width - 2;
			r.Height = r.Height - 2;

			Pen pen = new Pen(this.dataGridView1.GridColor);
			try
			{
				e.Graphics.DrawRectangle(pen, r);
			}
			finally
			{
				if (pen != null) pen.Dispose();
			}
			// Handled stops the default painting, which would otherwise draw the single cell over
			// the merged text.
			e.Handled = true;
		}//_CellPainting

		private void resetAllColWidth_Click(object sender, System.EventArgs e)
		{
			RebuildColumnsOnReset();
		}


		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{

		}

		private void grid_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			e.Row.HeaderCell.Value = string.Concat("序", (object)(e.Row.Index + 1));
		}


		private void button2_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

#if SECOND_COPY
		private void button1_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		} //按钮 区
#endif

		private void grid_Scroll(object sender, ScrollEventArgs e)
		{
			// Merged spans cross cell boundaries, so the whole grid is repainted on scroll to
			// redraw regions that are only partly visible.
			this.dataGridView1.Invalidate();
		}

		private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The menu opens only for grid columns from 2 upward, and not within 5 pixels of either
			// column edge, so clicks near a resize border do not open it.
			if (e.ColumnIndex < 2) return;

			Rectangle cRect = this.dataGridView1.GetColumnDisplayRectangle(e.ColumnIndex, true);
			int nGridWidth = cRect.Width;
			if (nGridWidth < 5) return;
			if (e.X < 5) return;
			if (e.X > nGridWidth - 5)//距离右侧5个单位，则直接返回，取消菜单的出现
				return;

			this.contextMenuStrip1.Items.Clear();
			if (this.sheetHelper != null)
			{
				foreach (FieldItem fId in this.SelectedFaItem.Fields)
				{
					ToolStripMenuItem item = new ToolStripMenuItem(fId.Name);
					item.Tag = fId;
					item.Click += ((a, b) =>
					{
						var f = ((ToolStripMenuItem)a).Tag as RaldaZa.QD2013.Excel.FieldItem;
						// The lambda captures e, so each menu item writes to the column and row
						// that were clicked when the menu was built.
						this.sheetHelper.UpdateValue(f, e.ColumnIndex - 2, e.RowIndex, true);
					});
					this.contextMenuStrip1.Items.Add(item);
				}
			}

			int nTotalColWidth = 0;
			// The column offset adds up the widths of all earlier columns from column 0.
			for (int i = 0; i < e.ColumnIndex; i++)
			{
				nTotalColWidth += this.dataGridView1.Columns[i].Width;
			}

			Point menuLocation = new Point(e.Location.X + nTotalColWidth, e.Location.Y);
			this.contextMenuStrip1.Show(this.dataGridView1, menuLocation);
		}

		private void IzyclExcelForm_ResizeBegin(object sender, System.EventArgs e)
		{
			SuspendGridLayout(true);
		}
		private void IzyclExcelForm_ResizeEnd(object sender, EventArgs e)
		{
			ResumeGridLayout();
		}

		private void btnRemoveZyclList_Click(object sender, EventArgs e)
		{
			var _f = this.listBox1.SelectedItem as ImportZyclExcelForm.LocateItem;
			if (_f == null) return;
			if (_f.State < 0) return;
			// The bound check allows State equal to Rows.Count, so Rows[_f.State] is reached for
			// that value too.
			if (_f.State > this.dataGridView1.Rows.Count) return;
			this.dataGridView1.CurrentCell = this.dataGridView1.Rows[_f.State].Cells[0];
		}

	}//cls
}//ns
