/*
 * Contract for a form extension: refresh data, expose the current tree list, name a table type.
 */
using RaldaZa.UIControl;

namespace 计日工
{
    public interface IBaseJrgFormExpansion
    {
        void RefreshData();
        /// <summary>
        /// 当前树对象
        /// </summary>
        cxTreeList OperatingTreeList { get; }
        string GetFyTableType();
    }
}
