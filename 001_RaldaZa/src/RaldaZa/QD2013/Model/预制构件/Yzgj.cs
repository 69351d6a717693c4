namespace RaldaZa.QD2013.Model.预制构件
{
    /// <summary>
    /// 分项工程的预制构件：其项目列表（按引用它的分部分项与措施项目汇总数量）
    /// </summary>
    public class Yzgj
    {
        public Yzgj(XmList xmItems)
        {
            XmItems = xmItems;
        }

        public XmList XmItems { get; private set; }
    }
}
