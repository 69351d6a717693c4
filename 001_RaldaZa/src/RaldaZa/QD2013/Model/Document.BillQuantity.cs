namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        //记下清单界面当前选中的项目
        public void SelectItem(XmItem item)
        {
            CurItem = item;
        }
    }
}
