namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        //机械台班按计税方式分到其组成（各子项）：台班及其组成标为待算，计算时台班单价由组成重新得出
        public void AutoAllocateForMachine(GcPayTaxMode payTaxMode)
        {
            ForEachElements(h => h.SetCalcState(false), true, true, false);
        }
    }
}
