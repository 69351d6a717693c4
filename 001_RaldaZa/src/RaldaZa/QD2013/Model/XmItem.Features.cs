namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        /// <summary>项目是否只读：锁定的项目不可编辑</summary>
        public bool IsReadOnly => IsLocked;
    }
}
