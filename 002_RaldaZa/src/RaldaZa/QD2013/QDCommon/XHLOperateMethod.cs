#pragma warning disable

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 操作方法定义
    /// </summary>
    public class XHLOperateMethod
    {
        /// <summary>  
        /// 以当前选择为基础扩展做活
        /// </summary>
        public const string OperateMethod_Select = "Select";

        /// <summary>  
        /// 替换 操作方法
        /// </summary>
        public const string OperateMethod_Replace = "Replace";

        /// <summary>  
        /// 插入 操作方法
        /// </summary>
        public const string OperateMethod_Insert = "Insert";
        /// <summary>  
        /// 添加材料 操作方法
        /// </summary>
        public const string OperateMethod_AddMaterial = "AddMaterial";
    }



}
