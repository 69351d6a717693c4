namespace RaldaZa.QD2013
{
    /// <summary>
    /// 专家措施费用界面扩展
    /// </summary>
    public abstract class ZjCsFyViewExpansion : ViewExpansion, IZjCsFyViewExpansion
    {
        /// <summary>
        /// 继承类设置为protected，确保继承类才能从父类调用
        /// </summary>
        protected ZjCsFyViewExpansion()
            : base()
        {
            
        }
    }
}
