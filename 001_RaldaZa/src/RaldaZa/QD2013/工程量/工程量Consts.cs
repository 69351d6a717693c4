using System;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>清单界面的提示文字</summary>
    public static class SR
    {
        public const string 工程已经冻结处理不能进行相关操作 = "工程已经冻结处理不能进行相关操作";
        public const string 标题提示 = "标题提示";
        public const string 小计 = "小计";
        public const string Title_Tips = "Title_Tips";
        public const string JcSlRationStr = "JcSlRationStr";
        public const string SbTips1 = "SbTips1";
        public const string SbTips2 = "SbTips2";
        public const string JjItemLb = "JjItemLb";
    }

    /// <summary>粘贴用到的文字和设置项</summary>
    public static class Constants
    {
        public const string 不完全项目框架 = "不完全项目框架";
        public const string 定额工程量请转到定额界面 = "定额工程量请转到定额界面";
        public const string 定额工程量 = "定额工程量";
        public const string 当节内为整个项目时 = "当节内为整个项目时";
        public const string 粘贴 = "粘贴";
    }

    /// <summary>撤消记录的名称</summary>
    public static class CharString
    {
        public const string OO043 = "OO043";
    }

    /// <summary>定额换算信息的键</summary>
    public static class KEYS
    {
        public const string HsName = "HsName";
        public const string HsValue = "HsValue";
        public const string DePubHsJsfbl = "DePubHsJsfbl";
        public const string DePubHsBqfbl = "DePubHsBqfbl";
    }

    /// <summary>共用的静态成员：按编号取撤消记录名称的表</summary>
    public static class StaticMembers
    {
        public static readonly HistoryCenter historyCenter = new HistoryCenter();
    }

    public class HistoryCenter
    {
        //按编号给出的名称：由编号得到的稳定的键
        public string GetObject(int id)
        {
            return "s" + id;
        }
    }

    /// <summary>计价类型</summary>
    public static class JJLXHelper
    {
        public const string YS_JJXM = "YS_JJXM";
    }

    /// <summary>清单界面命令的名称（也作撤消记录的名称）</summary>
    public static class Commands
    {
        public const string 重置单价 = "重置单价";
        public const string 重置清单编码 = "重置清单编码";
    }

    /// <summary>定额的默认操作（外接调整）</summary>
    public static class DefaultOperates
    {
        public const string Default_Caterpillar_Edit = "Default_Caterpillar_Edit";
        public const string Default_Caterpillar_BitmapEdit = "Default_Caterpillar_BitmapEdit";
        public const string Default_Caterpillar_Add_With_Condition = "Default_Caterpillar_Add_With_Condition";
        public const string Default_Caterpillar_BitmapAdd_With_Condition = "Default_Caterpillar_BitmapAdd_With_Condition";
    }

    /// <summary>查找数据的属性</summary>
    public enum EnumFindDataProperty
    {
        GclSuppliedMark,
        GclDescription,
        MachineRationMc,
        MachineRationMcId
    }

    /// <summary>建设项目的处理类型</summary>
    public enum Enum建设项目处理类型
    {
        工程量清单
    }

    public static class EnumDisplayExtension
    {
        //枚举项显示的文字：它的名称
        public static string DisplayValue(this Enum value)
        {
            return value.ToString();
        }
    }
}
