using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.Data.Core.Listing.Interface
{
	public interface IListingNotes
	{
		int GetMaxId();
		bool CreateListingNotes();
		DataSet GetAllList();
		DataSet GetListNotes(string strWhere);
		RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes GetModel(int ID);
		/// <summary>
		/// Keys are int in GetModel and Delete but string in this overload and in Update.
		/// </summary>
		int Insert(string id, string nr);
		int Insert(RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes model);
		bool Update(string id, string nr);
		bool Delete(int ID);
		RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		bool FindOrCreate(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes> list);
	}
}

namespace RaldaZa.QD2013.Model
{
	public enum AdjustmentMode
	{
		价格指数调整法 = 0,
		造价信息差额调整法 = 1,
	}

	/// <summary>
	/// Descending is 0, so a default CLHZOrder is Descending, not None.
	/// </summary>
	public enum CLHZOrder
	{
		Descending = 0,
		Ascending = 1,
		None = 2,
	}

	/// <summary>
	/// None is 4 and last; a default GLLB is AllAssociate.
	/// </summary>
	public enum GLLB
	{
		AllAssociate = 0,
		NotAssociate = 1,
		AssociatePrice = 2,
		AssociateNumber = 3,
		None = 4,
	}

	public enum ShType
	{
		None = 0,
		Add = 1,
		Delete = 2,
		Change = 3,
	}

	/// <summary>
	/// Flags: Fl | Xs gives 3, which has no member or Description of its own.
	/// </summary>
	[Flags]
	public enum XsTzFs
	{
		[Description("无")]
		None = 0,
		[Description("以费率方式")]
		Fl = 1,
		[Description("以系数方式")]
		Xs = 2,
	}

	public enum ZyclMode
	{
		承包人主要材料表 = 0,
		暂估价主要材料表 = 1,
	}
}

namespace RaldaZa.QD2013.Model.验工.公用
{
	public enum YgPeriodType
	{
		yptSb = 0,
		yptSd = 1,
	}
}

namespace RaldaZa.QD2013.Model.验工.调差
{
	public enum TcYgQf
	{
		tyqNone = 0,
		tyqJSJ = 1,
	}

	public enum TcYgTzf
	{
		tytDef = 0,
		tytZJXXJGCETZF = 1,
		tytDQJYJQJCETZF = 2,
		tytDQJYHTJCETZF = 3,
		tytJGZSCETZF = 4,
	}
}

namespace RaldaZa.QD2013.Model.验工.费用
{
	/// <summary>
	/// Values are powers of two but the enum has no [Flags], and fyjfNone is 1, not 0, so a default
	/// FyYgJlFs is 0 and names no member.
	/// </summary>
	public enum FyYgJlFs
	{
		fyjfNone = 1,
		fyjfASJFS = 2,
		fyjfAFBFXWCBL = 4,
		fyjfSDSRBL = 8,
		fyjfSDSRHJ = 16,
	}
}

namespace RaldaZa.QD2013.QDBusiness
{
	public enum RoundingType
	{
		None = 0,
		Ceil = 1,
		Floor = 2,
		Round = 3,
	}
}

namespace RaldaZa.QD2013.QDCommon.枚举
{
	public enum 工程汇总方式
	{
		分项工程 = 0,
		单位工程 = 1,
		单位工程统计, 单位工程造价, 逐级汇总, 分部工程, 项目,
		专业工程, 单个工程, 按单位工程汇总, 自动汇总,
		编审工程,
	}
}

namespace RaldaZa.QD2013.QdViewShare.Common
{
	public interface ISysVarPopup
	{
		void ExitWithCheck();
		PopupContainerControl GetPopControl();
	}
}

namespace RaldaZa.QD2013.Report.FastReport1
{
	public enum DataElementType
	{
		None = 0,
		Table = 1,
		View = 2,
	}

	public enum DataProvider
	{
		None = 0,
		Access = 1,
		SQLite = 2,
	}
}

namespace RaldaZa.QD2013.WorkSpace.工程目录
{
	public interface IDwgcConfig : IDisposable
	{
		DialogResult ShowDialog();
		string Text { get; set; }
		string Ration { get; set; }
		string MBKName { get; set; }
		string MBKID { get; set; }
		RaldaZa.QD2013.Model.GcCatalog CurDwgc { get; set; }
		string MC { get; set; }
		string GetGclbTxt();
		string GetValueList();
	}
}

namespace RaldaZa.QD2013.材料汇总.Helper
{
#if SECOND_COPY
	public interface ICommand
	{
		event EventHandler CanExecuteChanged;
		bool CanExecute(object parameter);
		void Execute(object parameter);
	}
#endif

	public interface IMaterialSummaryController
	{
		List<RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem> GetClHzList();
		void Run();
	}

	public interface IMaterialSummaryView
	{
		IDocumentWorkspace Workspace { get; }
		void ClearToolBarCommands();
		void AddToolBarCommands(IEnumerable<ToolBarCommand> commands);
		void AddTcfComboBox(object commands);
		void RemoveTcfComboBox();
		void SetComboBoxItem(int index);
		TreeListBand AddBand(TreeListBand parentBand = null, string caption = "", string category = "", bool frozen = false, bool visible = true, int width = 0);
		void ClearBands();
		/// <summary>
		/// horzAlignment takes text, defaulting to "默认", not a HorzAlignment value as the tree-list
		/// extension does.
		/// </summary>
		TreeListColumn AddColumn(TreeListBand parentBand = null, string caption = "", string category = "", string fieldName = "", bool frozen = false, string horzAlignment = "默认", int precision = -1, bool visible = true, int width = 0);
		void ClearColumns();
		void BandData();
		void RefreshTable();
		void RefreshData2();
		bool ShowConfirm();
		Type GetActiviteControlType();
		void RefreshColumnsSetting();
		void CalcedAndRefresh();
		void CalcAboutYg();
	}
}
