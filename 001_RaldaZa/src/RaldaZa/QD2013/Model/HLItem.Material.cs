namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        /// <summary>材料汇总：这条含量不许在汇总中改（同 IsLockEdit）</summary>
        public bool SFYS() => IsLockEdit();
    }
}
