using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
 
 
namespace 总价措施费扩展.综合单价.接口  
{ 
    /// <summary>
    /// 清单项目界面扩展接口
    /// </summary>
    public interface IZhDjFormExpansion   
    {
        /// <summary>
        /// 刷新数据
        /// </summary>
        void RefreshData();

        /// <summary>
        /// 操作树
        /// </summary>
        cxTreeList OperatingTreeList { get; }

        /// <summary>
        /// 当前工程或者标段相关表格
        /// </summary>
        FyTable FyTable { get; set; }

        /// <summary>
        /// 获取当前选中的费用子项
        /// </summary>
        /// <returns></returns>
        FyItem GetActiveFyItem();

        /// <summary>
        /// 获取当前的表格数据类型
        /// </summary>
        /// <returns></returns>
        string GetFyTableType();
        /// <summary>
        /// The odd name is part of the contract, so every implementation must use exactly this
        /// member name.
        /// </summary>
        void ReFrRefreshTreeList();
    }

}
