using System.ComponentModel;
namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 编制说明的修改模式
    /// </summary>
    public enum BzsmMode :int
    {
        /// <summary>
        /// 直接按源代码编辑
        /// </summary>
        [Description("直接编辑")]
        DirctEdit=0,
        /// <summary>
        /// 采用模板变量填充
        /// </summary>
        [Description("使用模板")]
        UseTemplete,
        UseDefault,
        AutoTableData,
    }
}
