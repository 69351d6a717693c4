using System;

namespace RaldaZa.QD2013.材料汇总.Helper
{
    /// <summary>  
    /// 隐藏或显示按钮
    /// </summary>  
    public class ClHzRBtn
    {
        #region 定义变量+ClHzRBtn()

        /// <summary>  
        /// 隐藏或显示按钮
        /// </summary>  
        public ClHzRBtn()
        {
        }
        
        #endregion

        #region 属性

        /// <summary>  
        /// 按钮名称
        /// </summary>  
        public String Name { get; set; }

        /// <summary>  
        /// 按钮显示名称
        /// </summary>  
        public String Text { get; set; }

        /// <summary>  
        /// 按钮标记
        /// </summary>  
        public String Tag { get; set; }

        /// <summary>  
        /// 按钮是否选中
        /// </summary>  
        public Boolean Checked { get; set; }

        /// <summary>  
        /// 按钮状态-是否可见
        /// </summary>  
        public Boolean Visible { get; set; }
        #endregion
    }
}
