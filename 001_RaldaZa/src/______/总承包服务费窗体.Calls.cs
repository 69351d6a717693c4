using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;

namespace 总承包服务费
{
    // Names that 总承包服务费窗体's pieces use and no file declares.
    partial class 总承包服务费窗体
    {
        /// <summary>费用层级（构造后为 9）</summary>
        public int CurFyLevel { get; set; }
    }

    /// <summary>系统类型：本程序的版本标记</summary>
    public static class ApplicationModel
    {
        /// <summary>工程总承包版的系统类型</summary>
        public const string GczcbSysType = "GczcbSysType";

        public static string GetCurrentSysType()
        {
            return AppSetting.MajorVersionTag ?? "";
        }

        /// <summary>是否工程总承包版</summary>
        public static bool IsGczcbSystem()
        {
            return GetCurrentSysType() == GczcbSysType;
        }
    }

    /// <summary>用户设置中总承包服务费页用到的清单特殊设置（默认都不开）</summary>
    public static class SystemSetting
    {
        public static readonly UserSettings UserSetting = new UserSettings();

        /// <summary>定额材料里不列取定、对外加工等类别的材料（默认不开）</summary>
        public static bool FilterRationMaterial { get; set; }

        public class UserSettings
        {
            public readonly QdSpecialSettings QdSpecialSetting = new QdSpecialSettings();
        }

        public class QdSpecialSettings
        {
            /// <summary>税费合计特殊处理</summary>
            public bool SfhjSpecialDispose { get; set; }

            /// <summary>特殊处理时仍显示明细</summary>
            public bool SfhjSpecialDisposeShow { get; set; }
        }
    }
}

namespace 总承包服务费.Actions
{
    partial class ZcbfwfBandHelper
    {
        public ZcbfwfBandHelper(总承包服务费窗体 view) : base(view)
        {
        }

        /// <summary>表头没有标题的带取其第一列的标题</summary>
        public void RefreshBandCaption(cxTreeList treeList)
        {
            foreach (TreeListBand band in treeList.Bands)
                if (string.IsNullOrEmpty(band.Caption) && band.Columns.Count > 0)
                    band.Caption = band.Columns[0].Caption;
        }
    }

    /// <summary>验工各期及完成情况的列名（各取其名）</summary>
    public static class ColumName_ObjIdentity
    {
        public const string PERIOD_SB_HJ = "PERIOD_SB_HJ";
        public const string PERIOD_SD_HJ = "PERIOD_SD_HJ";
        public const string WC_BL = "WC_BL";
        public const string WC_HJ = "WC_HJ";
    }
}

namespace RaldaZa.ZCBFWF
{
    public static class FormsMgr
    {
        /// <summary>总承包服务费的表名（各取其名）</summary>
        public static class TableName
        {
            public const string ZCBFWF_ZFYHJ = "ZCBFWF_ZFYHJ";
        }
    }
}

namespace Base.Common
{
    /// <summary>资源文化名（取其名）</summary>
    public static class PubDefine
    {
        public const string Resource_CultureInfo = "Resource_CultureInfo";
    }
}
