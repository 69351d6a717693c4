using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.HistoryMementos
{
    public class ElementHistoryMementoGroup : HistoryMemento
    {
        public ElementHistoryMementoGroup(string name, IEnumerable<IMemento> mementos) : base(name, mementos)
        {
        }
    }

    public class ElementHistoryMemento : HistoryMemento
    {
        public ElementHistoryMemento(string name, IMemento memento) : base(name, new[] { memento })
        {
        }
    }

    /// <summary>
    /// 取当前监视器收集到的备忘
    /// </summary>
    public class MementoMonitorHistory : HistoryMemento
    {
        public MementoMonitorHistory(string name) : base(name, MementoMonitorVistor.Current)
        {
        }
    }
}
