using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    /// <summary>程序的全局状态（材料汇总用到的部分）</summary>
    public static partial class GlobalInfo
    {
        /// <summary>软件名称</summary>
        public static string SoftName => Application.ProductName;

        /// <summary>当前计税方式</summary>
        public static GcPayTaxMode GcPayTaxMode => JjCommon.CurrentPayTaxMode;

        /// <summary>审核模式</summary>
        public static bool IsShMode => JjCommon.IsShModel;
    }
}
