namespace RaldaZa.QD2013.材料汇总
{
    partial class ZGJClTableForm
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem> glClHzItems;
    }
}
