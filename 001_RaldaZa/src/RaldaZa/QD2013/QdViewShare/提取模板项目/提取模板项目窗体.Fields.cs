namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    partial class 提取模板项目窗体
    {
        private string mBmTqRXVZ60;
        private DevExpress.XtraTreeList.TreeList YGGTqixaueO;
        private int oUDTqNCJmK6;
        private string XyETqYctwqN;
        private bool kdlTqxmUxjJ;
    }
}
