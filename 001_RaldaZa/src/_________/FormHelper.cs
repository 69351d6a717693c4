namespace 工作特征和工作内容
{
    /// <summary>窗体辅助组件（视图声明了它，没有代码用到它的成员）</summary>
    public class FormHelper
    {
    }
}
