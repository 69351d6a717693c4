using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 工程量 Excel 导入的目标（目录、清单类型、工作区）与读入的工作簿
    /// </summary>
    public class ImportXmHelper : IDisposable
    {
        public GcCatalog DestCatalog { get; set; }

        public XmListType ListType { get; set; }

        public IDocumentWorkspace Workspace { get; set; }

        /// <summary>要导入的文件；为空时导入时询问</summary>
        public string FileName { get; set; }

        public IWorkbook Workbook { get; set; }

        public void Dispose()
        {
            Workbook?.Close();
            Workbook = null;
        }
    }

    /// <summary>
    /// 从 Excel 文件导入清单：第一张表的首行为表头（编码、名称、单位、工程量等列按表头文字认出），
    /// 以下各行编码九位及以上的为清单，接到目录的清单列表末尾，其余有编码的行为上一条清单的定额；
    /// 导入作为一步撤消
    /// </summary>
    public static class ImportExcelUtils
    {
        static readonly string[][] Heads =
        {
            new[] { "项目编码", "编码", "编号" },
            new[] { "项目名称", "名称" },
            new[] { "计量单位", "单位" },
            new[] { "工程量", "数量" },
        };

        /// <summary>导入了项目时为 true</summary>
        public static bool Import(ImportXmHelper helper)
        {
            if (string.IsNullOrEmpty(helper.FileName))
            {
                using (var dlg = new OpenFileDialog { Filter = "Excel 文件|*.xls;*.xlsx" })
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return false;
                    helper.FileName = dlg.FileName;
                }
            }
            XmList list = helper.DestCatalog == null ? null : helper.DestCatalog.GetXmList(helper.ListType);
            if (list == null || !File.Exists(helper.FileName))
                return false;
            using (var fs = new FileStream(helper.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                helper.Workbook = WorkbookFactory.Create(fs);
            ISheet sheet = helper.Workbook.GetSheetAt(0);
            IRow head = sheet.GetRow(sheet.FirstRowNum);
            if (head == null)
                return false;
            int[] cols = Heads.Select(names => head.Cells.Where(c => names.Contains(c.ToString().Trim())).Select(c => c.ColumnIndex).DefaultIfEmpty(-1).First()).ToArray();
            if (cols[0] < 0)
                return false;
            var mementos = new List<IMemento>();
            XmItem qd = null;
            for (int r = head.RowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                string bh = Text(row, cols[0]);
                if (bh.Length == 0)
                    continue;
                XmItem xm;
                if (bh.Length >= 9 && bh.All(char.IsDigit))
                {
                    xm = qd = list.NewItem();
                    xm.XmType = XmElementType.Qdx;
                }
                else if (qd != null)
                {
                    xm = qd.NewItem();
                    xm.XmType = XmElementType.Dex;
                }
                else
                    continue;
                xm.BH = bh;
                xm.MC = Text(row, cols[1]);
                xm.DW = Text(row, cols[2]);
                double sl;
                if (double.TryParse(Text(row, cols[3]), out sl))
                {
                    xm.SL = sl;
                    xm.SLBDS = Text(row, cols[3]);
                }
                mementos.Add(xm.GenerateMemento(MementoKind.Add));
            }
            if (mementos.Count == 0)
                return false;
            helper.Workspace?.Runer.PerformAction(ws => new ElementHistoryMementoGroup("Excel导入", mementos), false);
            return true;
        }

        static string Text(IRow row, int col)
        {
            ICell c = row == null || col < 0 ? null : row.GetCell(col);
            return c == null ? "" : c.ToString().Trim();
        }
    }
}
