using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;

namespace 暂列金额明细表
{
    // Names that 暂列金额明细表窗体's pieces use and no file declares.
    partial class 暂列金额明细表窗体
    {
        // The page always shows the active catalog's provisional-sum table: a table handed in is not kept.
        RaldaZa.QD2013.Model.FyTable global::费用编辑.Forms.IBaseFeeFormExpansion.FyTable
        {
            get { return FyTable; }
            set { }
        }

        /// <summary>列表的列保持表中的顺序（不排序）</summary>
        private void InitMainFormListColumns()
        {
            foreach (TreeListColumn column in tlZljDetail.Columns)
                column.OptionsColumn.AllowSort = false;
        }
    }

    /// <summary>主窗体的系统类型：本程序的版本标记</summary>
    public static class ValueManager
    {
        public static string GetMainFormSys()
        {
            return AppSetting.MajorVersionTag ?? "";
        }
    }

    /// <summary>暂列金额明细表页的显示开关（默认都不开）</summary>
    public static class TgeFlagConstant
    {
        /// <summary>隐藏下移按钮</summary>
        public static bool HideMoveFlag { get; set; }

        /// <summary>只读（显示计入合同价的列，工具栏不可用）</summary>
        public static bool IsReadOnlyFlag { get; set; }

        /// <summary>锁定编辑</summary>
        public static bool LockEditFlag { get; set; }

        /// <summary>显示暂估价（其中材料费）的列</summary>
        public static bool IsZgjFlag { get; set; }
    }

    /// <summary>取费列</summary>
    public static class Qfy
    {
        /// <summary>没有标题的列取其所在带的标题</summary>
        public static void InitCoulmnCaptioForCalcColumn(cxTreeList treeList)
        {
            foreach (TreeListColumn column in treeList.Columns)
                if (string.IsNullOrEmpty(column.Caption) && column.ParentBand != null)
                    column.Caption = column.ParentBand.Caption;
        }
    }
}

namespace 暂列金额明细表.Actions
{
    partial class ZljDetailBandHelper
    {
        public ZljDetailBandHelper(暂列金额明细表窗体 view) : base(view)
        {
        }

        /// <summary>各列按助手的只读状态可编辑或只读</summary>
        public void SetColumnsReadWrite(cxTreeList treeList)
        {
            foreach (TreeListColumn column in treeList.Columns)
                column.OptionsColumn.AllowEdit = !ReadOnly;
        }
    }

    /// <summary>暂列金额表的表名与验工列名（各取其名）</summary>
    public static class SystemConst
    {
        public const string jjfy = "jjfy";
        public const string SCBH_FYFK = "SCBH_FYFK";
        public const string SCBH_YG_SD_HJ = "SCBH_YG_SD_HJ";
        public const string SCBH_ZFRZB = "SCBH_ZFRZB";
    }
}
