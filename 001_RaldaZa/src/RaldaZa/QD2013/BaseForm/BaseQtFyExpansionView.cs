namespace RaldaZa.QD2013.BaseForm
{
    /// <summary>
    /// 基础模块实现的其他费用界面
    /// </summary>
    public class BaseQtFyExpansionView : BaseExpansionView
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseQtFyExpansionView() : base()
        {
          
        }
    }
}
