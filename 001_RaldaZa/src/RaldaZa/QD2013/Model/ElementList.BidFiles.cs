namespace RaldaZa.QD2013.Model
{
    // 交换文件导入所调：加一新项并返回
    public partial class ElementList<T>
    {
        public T AddItem()
        {
            return NewItem();
        }

        public TE AddItem<TE>() where TE : T
        {
            return (TE)NewItem();
        }
    }
}
