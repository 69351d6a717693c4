namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        // 交换文件导入：新建给定名称的分部
        public Fxgc NewItem(string name)
        {
            Fxgc fxgc = NewItem();
            fxgc.Name = name;
            return fxgc;
        }
    }
}
