namespace RaldaZa.QD2013
{
    /// <summary>
    /// 人材机汇总清单界面扩展
    /// </summary>
    public partial class BaseClhzExpansionView : BaseExpansionView
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseClhzExpansionView()
            : base()
        {
            
        }
    }
    /// <summary>
    /// 人材机汇总清单的扩展界面类
    /// </summary>
    public abstract class ClhzViewExpansion : ViewExpansion, IClhzViewExpansion
    {
        /// <summary>
        /// 继承类设置为protected，确保继承类才能从父类调用
        /// </summary>
        protected ClhzViewExpansion() : base()
        {
            
        }

    }
}
