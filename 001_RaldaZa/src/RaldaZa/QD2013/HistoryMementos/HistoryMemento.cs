using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 历史记录中的一步：PerformUndo 撤消，返回的一步再 PerformUndo 即重做
    /// </summary>
    public interface IHistoryMemento
    {
        string Name { get; }
        IHistoryMemento PerformUndo();
    }

    public class HistoryMemento : IHistoryMemento, IMemento
    {
        protected List<IMemento> mementos;

        public HistoryMemento(IEnumerable<IMemento> mementos) : this(null, mementos)
        {
        }

        public HistoryMemento(string name, IEnumerable<IMemento> mementos)
        {
            Name = name;
            this.mementos = mementos == null ? new List<IMemento>() : mementos.Where(m => m != null).ToList();
        }

        public string Name { get; protected set; }

        public IList<IMemento> Mementos => mementos;

        //倒序撤消，重做备忘也倒序保存
        public IHistoryMemento PerformUndo()
        {
            return (IHistoryMemento)Undo();
        }

        public IMemento Undo()
        {
            var redo = new List<IMemento>();
            for (int i = mementos.Count - 1; i >= 0; i--)
            {
                IMemento r = mementos[i].Undo();
                if (r != null)
                    redo.Add(r);
            }
            return new HistoryMemento(Name, redo);
        }

        public void Dispose()
        {
            mementos.ForEach(m => m.Dispose());
            mementos.Clear();
        }
    }

    public class NullHistoryMemento : HistoryMemento
    {
        public NullHistoryMemento(string name) : base(name, null)
        {
        }
    }

    public interface IGenAndSetMementoMonitor : IEnumerable<IMemento>, IHistoryMemento, IDisposable
    {
        int Count { get; }
        void Add(IMemento memento);
    }
}
