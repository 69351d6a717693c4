/*
 * Checks that the project document is ready for export, recalculates it and asks the user for
 * export options through a modal dialog. BeForeExport is the entry point: it takes the workspace,
 * stores it and its document, refuses the export under two conditions, then runs the calculator
 * and PrepareExport before opening the options dialog. The dialog's table list is kept in TbInfos
 * only when the user confirms. A lazily created calculator helper and a static XML configuration
 * cached for all instances sit beside per-export counters and lists.
 */
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDBusiness.Forms;
using RaldaZa.QD2013.QDBusiness.Helpers;
using RaldaZa.QD2013.QDBusiness.others;
using RaldaZa.QD2013.WinHelpers;
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using YMWorkspace;
namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 重庆导则导出_新点修改版 : DzExportBase
	{
		/// <summary>
		/// Set in BeForeExport by casting the workspace's document; it stays null until then.
		/// </summary>
		private RaldaZa.QD2013.Model.Document projectDoc;

		private IDocumentWorkspace workspace;

		private string kind;

		private List<string> noDealWalls;

		private IProjectCalctorHelper calctor;

		private static XElement zfsJsConfig;

		private int serialNo;

		private List<string> excludedNames;

		private int sheetIndex;

		private int rowIndex;

		/// <summary>
		/// Receives the dialog's table list when the user confirms; a cancelled dialog leaves the
		/// earlier value in place.
		/// </summary>
		private List<TbInfomation> tbInfos;

		/// <summary>
		/// Fee-table names grouped under an integer key and then an FyTable key; the field starts
		/// null and has to be assigned through its setter before it is read.
		/// </summary>
		private Dictionary<int, Dictionary<RaldaZa.QD2013.Model.FyTable, string>> feeTableMap;

		private int columnIndex;

		public RaldaZa.QD2013.Model.Document ProjectDoc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.projectDoc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.projectDoc = value;
			}
		}

		private IDocumentWorkspace Workspace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.workspace;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.workspace = value;
			}
		}

		private string Kind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.kind;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.kind = value;
			}
		}

		private List<string> NoDealWalls
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.noDealWalls;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.noDealWalls = value;
			}
		}

		public IProjectCalctorHelper Calctor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Created on first read and then reused for the life of this instance; there is no
				// setter, so a ProjectCalcHelper is the only helper it can hold.
				if (this.calctor == null)
				{
					this.calctor = new ProjectCalcHelper();
				}
				return this.calctor;
			}
		}

		private static XElement ZfsJsConfig
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The cache is static, so the file is read at most once per process and then
				// shared by every instance; if loading throws, the field stays null and the next
				// read tries again.
				if (重庆导则导出_新点修改版.zfsJsConfig == null)
				{
					// XElement.Load throws if the file is missing under the application folder or
					// is not well-formed XML, so that error reaches whoever reads this property.
					重庆导则导出_新点修改版.zfsJsConfig = XElement.Load(Path.Combine(AppPaths.GetAppFilePath(), "HzGcfyForPc_ZfsJs.xml"));
				}
				return 重庆导则导出_新点修改版.zfsJsConfig;
			}
		}

		private Dictionary<string, string> FieldNameMap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A new dictionary is built on every read, so a caller that changes the result
				// does not affect later reads; a repeated key in this initializer would throw
				// ArgumentException each time the getter runs.
				return new Dictionary<string, string>
				{
					{ "str_282760", "str_290096" },
					{ "str_207886", "str_276198" },
					{ "str_282782", "str_290104" },
					{ "str_282794", "str_290116" },
					{ "str_282806", "str_290128" },
					{ "str_282830", "str_290140" },
					{ "str_282842", "str_290162" },
					{ "str_282866", "str_290194" },
					{ "str_282878", "str_290204" },
					{ "str_282902", "str_290240" },
					{ "str_282914", "str_290274" },
					{ "str_282938", "str_290296" },
					{ "str_282950", "str_290318" },
					{ "str_282962", "str_290336" },
					{ "str_282992", "str_290354" },
					{ "str_283022", "str_290374" },
					{ "str_283034", "str_290394" },
					{ "str_290414", "str_290426" },
					{ "str_290446", "str_290458" },
					{ "str_290466", "str_290478" },
					{ "str_290490", "str_290502" },
					{ "str_290520", "str_290532" },
					{ "str_67436", "str_172012" },
					{ "str_283046", "str_290550" },
					{ "str_283068", "str_290568" },
					{ "str_283080", "str_290588" },
					{ "str_283114", "str_290606" },
					{ "str_283126", "str_290624" },
					{ "str_290642", "str_290654" },
					{ "str_180176", "str_172036" },
					{ "str_283150", "str_290666" },
					{ "str_283162", "str_290674" },
					{ "str_283174", "str_290682" },
					{ "str_283186", "str_290690" },
					{ "str_283198", "str_290700" },
					{ "str_290712", "str_290724" },
					{ "str_290732", "str_290744" },
					{ "str_290756", "str_290768" },
					{ "str_290780", "str_290792" },
					{ "str_290802", "str_290814" },
					{ "str_290826", "str_290838" },
					{ "str_290846", "str_290858" },
					{ "str_290876", "str_290888" },
					{ "str_290908", "str_290920" },
					{ "str_290932", "str_290944" },
					{ "str_290956", "str_290968" },
					{ "str_290980", "str_290992" },
					{ "str_291004", "str_291016" },
					{ "str_180188", "str_172056" },
					{ "str_291028", "str_291040" },
					{ "str_291058", "str_277558" },
					{ "str_291070", "str_291082" },
					{ "str_291102", "str_291114" },
					{ "str_291132", "str_291144" },
					{ "str_291156", "str_291168" },
					{ "str_291186", "str_291198" },
					{ "str_291216", "str_291228" },
					{ "str_291238", "str_291250" },
					{ "str_291268", "str_291280" },
					{ "str_291298", "str_291310" },
					{ "str_291322", "str_291334" },
					{ "str_291352", "str_291364" },
					{ "str_291382", "str_291394" },
					{ "str_291406", "str_291418" }
				};
			}
		}

		private int SerialNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.serialNo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.serialNo = value;
			}
		}

		private List<string> ExcludedNames
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.excludedNames;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.excludedNames = value;
			}
		}

		private int SheetIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.sheetIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.sheetIndex = value;
			}
		}

		private int RowIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.rowIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.rowIndex = value;
			}
		}

		public List<TbInfomation> TbInfos
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.tbInfos;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.tbInfos = value;
			}
		}

		private Dictionary<int, Dictionary<RaldaZa.QD2013.Model.FyTable, string>> FeeTableMap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.feeTableMap;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.feeTableMap = value;
			}
		}

		private int ColumnIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.columnIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.columnIndex = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool BeForeExport(IDocumentWorkspace workspace, string kind)
		{
			this.Workspace = (workspace as IDocumentWorkspace);
			// The hard cast throws InvalidCastException if the workspace holds some other document
			// type.
			this.ProjectDoc = (RaldaZa.QD2013.Model.Document)workspace.Document;
			// Both refusals come before Calculate, so a refused export leaves the document
			// uncalculated and TbInfos unchanged.
			if (this.ProjectDoc.Setting.SortSetting.IsCustomSort)
			{
				XtraMessageBox.Show("导出应在资料排列状态下操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			// A true result stops the export with a warning that the project name is already in
			// use.
			if (this.IsDwgcNameRepeat())
			{
				XtraMessageBox.Show("该工程名称已被使用，请更换工程名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			// Recalculation comes before PrepareExport and the dialog, so both of them run against
			// freshly calculated values.
			workspace.Calculator.Calculate(this.ProjectDoc, true);
			this.PrepareExport();
			// The dialog receives the kind argument and the base class's GcgkItems after
			// PrepareExport has run; the using block disposes it on both the OK and the cancel
			// path.
			using (RaldaZa.QD2013.QDBusiness.Forms.重庆导则导出选项 exportOption = new RaldaZa.QD2013.QDBusiness.Forms.重庆导则导出选项(this.Workspace, this.ProjectDoc, kind, this.GcgkItems))
			{
				if (exportOption.ShowDialog() == DialogResult.OK)
				{
					// A result other than OK returns false and keeps the previous TbInfos, so a
					// cancelled dialog never clears an earlier selection.
					this.TbInfos = exportOption.TbInfos;
					return true;
				}
				return false;
			}
		}
	}
}
