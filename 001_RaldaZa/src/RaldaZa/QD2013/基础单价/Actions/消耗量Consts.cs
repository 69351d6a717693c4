namespace RaldaZa.QD2013.基础单价.Actions
{
    /// <summary>消耗量命令的换算记录文字</summary>
    public static class GlobalNotify
    {
        public const string HsAddHl = "HsAddHl";
    }

    /// <summary>消耗量命令的撤消记录名称</summary>
    public static class CmdDesp
    {
        public const string AddHlCmd = "AddHlCmd";
    }

    /// <summary>工具菜单（信息价）的编号前缀</summary>
    public static class ToolsMenuTsbNh
    {
        public const string XXJPREFIX = "XXJPREFIX";
    }
}
