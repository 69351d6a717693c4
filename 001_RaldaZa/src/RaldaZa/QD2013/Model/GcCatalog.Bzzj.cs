namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        //序号：在上级目录中的位置，从 1 起
        public int Seq => IndexInList() + 1;
    }
}
