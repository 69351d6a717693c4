namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        //单列取费的改动
        public string DlQfChange { get; set; }
    }
}
