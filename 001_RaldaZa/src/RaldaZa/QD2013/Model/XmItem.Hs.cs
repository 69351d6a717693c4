using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        /// <summary>记一条换算（见 AddHs），交回它的撤销备忘</summary>
        public IMemento PushHsMm(HsType kind, string msg, string oprs, string remark)
        {
            return AddHs(kind, msg, oprs, remark).GenerateMemento(MementoKind.Add);
        }
    }
}
