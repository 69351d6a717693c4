using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    //一次操作记下的各备忘，作历史中的一步
    public class ActionMemento : HistoryMemento
    {
        public ActionMemento(IEnumerable<IMemento> mementos) : base(mementos)
        {
        }
    }
}
