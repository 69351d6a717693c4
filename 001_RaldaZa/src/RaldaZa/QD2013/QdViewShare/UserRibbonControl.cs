using System.Collections.Generic;
using DevExpress.XtraBars;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>功能区按钮及其所属的模块（逗号分隔，空为所有模块）</summary>
    public static class UserRibbonControl
    {
        public static Dictionary<BarItem, string> UserControlDic { get; set; }
    }
}
