namespace RaldaZa.QD2013.材料汇总.Helper
{
    /// <summary>
    /// 界面命令定义的基类
    /// </summary>
    public class NameObject
    {
    }
}
