namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        public double DefaultRate { get; set; }

        public double DefaultPrice { get; set; }

        //calced 为 false 时标为待重算，upward 时上级一并
        public void Dirty(bool calced, bool upward)
        {
            SetCalced(calced, upward);
        }
    }
}
