namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    partial class 提取模板项目窗体
    {
        private string riValue;
        private DevExpress.XtraTreeList.TreeList YGGTqixaueO;
        private int selectedIndex;
        private string XyETqYctwqN;
        private bool kdlTqxmUxjJ;
    }
}
