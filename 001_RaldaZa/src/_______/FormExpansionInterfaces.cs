/*
 * Declares the contracts that each fee or item module's form expansion implements. Nearly all
 * repeat the same members, RefreshData, OperatingTreeList, FyTable and GetFyTableType, in separate
 * namespaces. The two IBaseFeeFormExpansion types are linked by inheritance.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 专业工程暂估价
{
	public interface IBaseZyzgjFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}

namespace 专项技术措施暂估价
{
	public interface IBaseZXJSCSZGJFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}

namespace 其他费扩展.材料检验试验费.接口
{
	public interface IBaseClJySyfFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}

namespace 其他费扩展.独立费.接口
{
	public interface IBaseDlqfFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}

namespace 其他项目
{
	public interface IBaseQtxmFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}

namespace 总承包服务费
{
	public interface IBaseZcbfwfFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}

namespace 暂列金额明细表
{
	/// <summary>
	/// Same name as 费用编辑.Forms.IBaseFeeFormExpansion (its base); a file importing both namespaces must
	/// qualify it.
	/// </summary>
	public interface IBaseFeeFormExpansion : 费用编辑.Forms.IBaseFeeFormExpansion
	{
		/// <summary>
		/// Redeclaring these members hides the base members of the same names. Through this
		/// interface FyTable is get-only, and the base setter is reachable only by casting to
		/// 费用编辑.Forms.IBaseFeeFormExpansion.
		/// </summary>
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}

namespace 费用编辑.Forms
{
	/// <summary>
	/// Only this interface declares a FyTable setter and the three members below it.
	/// </summary>
	public interface IBaseFeeFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		// 综合单价.取消独立取费 hands the view the item's table that remains
		FyTable FyTable { get; set; }
		string GetFyTableType();
		bool ChangeOtherFxgc { get; }
		System.Collections.Generic.List<FyTable> GetFyTablesInCurDWGC();
		XmItem GetActiveXmItem();
	}
}

namespace 材料汇总扩展
{
	/// <summary>
	/// This is the only interface here without a FyTable member.
	/// </summary>
	public interface IBaseClhzFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		string GetFyTableType();
	}
}

namespace 签证及索赔计价表
{
	public interface IBaseQzjspFormExpansion
	{
		void RefreshData();
		cxTreeList OperatingTreeList { get; }
		FyTable FyTable { get; }
		string GetFyTableType();
	}
}
