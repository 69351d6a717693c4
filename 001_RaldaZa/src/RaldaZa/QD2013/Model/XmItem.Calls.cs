namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        //输入顺序号：列表新建项时给
        public long SrXh { get; set; }
    }
}
