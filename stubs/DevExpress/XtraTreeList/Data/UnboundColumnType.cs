// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean }
}
