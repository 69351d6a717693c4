using System.Drawing;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>
    /// 视图字体大小：当前大小及列头字体
    /// </summary>
    public static class FontSizeSetting
    {
        public static int CurrentFontSize { get; set; } = 9;

        public static void UpdateSize(int size)
        {
            CurrentFontSize = size;
        }

        public static void SetColumnHeaderFont<T>(T treeList, int size) where T : TreeList
        {
            treeList.Appearance.HeaderPanel.Font = new Font(treeList.Appearance.HeaderPanel.Font.FontFamily, size);
        }
    }
}
