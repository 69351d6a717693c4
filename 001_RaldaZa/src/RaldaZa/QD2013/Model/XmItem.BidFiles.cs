namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        // 汇总项（按工料机汇总的项目）
        public bool IsYzhjItem => XmHzType != XmHzType.None;

        // 所汇总的工料机待重算
        public void SetRelevantHlCalcState()
        {
            foreach (HLItem item in HLItems)
                item.SetCalcState(false);
        }
    }
}
