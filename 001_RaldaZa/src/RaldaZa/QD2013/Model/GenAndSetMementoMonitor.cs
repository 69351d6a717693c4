using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    public enum VistorKindEnum
    {
        UserOp
    }

    /// <summary>
    /// 当前打开的备忘监视器（using 块），Notify 把备忘交给最内层的一个
    /// </summary>
    public static class MementoMonitorVistor
    {
        [ThreadStatic]
        private static List<GenAndSetMementoMonitor> _monitors;

        //与监视器一样按线程：一个线程关掉通知不影响其他线程
        [ThreadStatic]
        private static bool _disabled;

        public static void EnableNotify()
        {
            _disabled = false;
        }

        public static void DisableNotify()
        {
            _disabled = true;
        }

        //有打开的监视器且未停止通知
        public static bool IsEnable()
        {
            return !_disabled && Monitors.Count > 0;
        }

        //按打开的先后，最后一个是最内层
        internal static List<GenAndSetMementoMonitor> Monitors => _monitors ?? (_monitors = new List<GenAndSetMementoMonitor>());

        public static IEnumerable<IMemento> Current => Monitors.Count == 0 ? Enumerable.Empty<IMemento>() : Monitors[Monitors.Count - 1];

        //元素本身当作备忘时，即刻记下它的位置和属性值
        internal static IMemento Snapshot(IMemento m)
        {
            Element e = m as Element;
            return e == null ? m : new ElementStateMemento(e);
        }

        //即刻把这些备忘（元素即记下其当前状态）交给最内层的监视器
        public static void Record(IEnumerable<IMemento> mementos)
        {
            if (!_disabled && Monitors.Count > 0)
                Monitors[Monitors.Count - 1].AddRange(mementos);
        }

        //结束一次用户操作：最内层的监视器不再收集
        public static void End(VistorKindEnum kind)
        {
            if (Monitors.Count > 0)
                Monitors[Monitors.Count - 1].Dispose();
        }

        //gen 可给出一个备忘、一个元素或一组；监视器交出自己收集的（monitor.CreateMemento）时交给外一层
        public static void Notify(Func<object> gen)
        {
            var self = gen.Target as GenAndSetMementoMonitor;
            var target = Monitors.LastOrDefault(m => m != self);
            if (target == null || _disabled)
                return;
            object r = gen();
            if (r is IMemento)
                target.Add((IMemento)r);
            else if (r is IEnumerable<IMemento>)
                target.AddRange((IEnumerable<IMemento>)r);
        }
    }

    /// <summary>
    /// 收集一次操作的备忘；本身即是历史记录的一步
    /// </summary>
    public class GenAndSetMementoMonitor : List<IMemento>, IGenAndSetMementoMonitor, IHistoryMemento
    {
        public GenAndSetMementoMonitor() : this(true)
        {
        }

        //capture：打开即接收 MementoMonitorVistor.Notify 的备忘
        public GenAndSetMementoMonitor(bool capture)
        {
            if (capture)
                MementoMonitorVistor.Monitors.Add(this);
        }

        public string Name { get; set; }

        public List<IMemento> Mementoes => this;

        public List<IMemento> Mementos => this;

        public int ChildsMemenoCount => Count;

        public new void Add(IMemento memento)
        {
            if (memento != null)
                base.Add(MementoMonitorVistor.Snapshot(memento));
        }

        public new void AddRange(IEnumerable<IMemento> mementos)
        {
            if (mementos != null)
                foreach (var m in mementos.ToList())
                    Add(m);
        }

        //每次 GenAndSetMemento 后即结束收集
        public bool EndMementoCapturer { get; private set; }

        public void SetEndMementoCapturer(bool end)
        {
            EndMementoCapturer = end;
        }

        //记下各元素（或 gen 给出的）备忘；有备忘时返回 true
        public bool GenAndSetMemento(IEnumerable<object> elements, string name, Func<IDocumentWorkspace, IHistoryMemento> history)
        {
            return GenAndSetMemento(elements, name, null, history);
        }

        public bool GenAndSetMemento(IEnumerable<object> elements, string name, Func<IMemento> gen, Func<IDocumentWorkspace, IHistoryMemento> history)
        {
            int n = Count;
            if (gen != null)
                Add(gen());
            else
                foreach (Element e in elements.OfType<Element>())
                    Add(e.GenerateMemento(MementoKind.ChangedPropValue));
            if (Name == null)
                Name = name;
            if (EndMementoCapturer)
                Dispose();
            return Count > n;
        }

        //收集到的备忘作为一步记入工作区的历史
        public void RecordHistory(object document, IDocumentWorkspace workspace)
        {
            Dispose();
            if (Count > 0)
                workspace.Runer.PerformAction(w => CreateHistoryMemento(), false);
        }

        public IMemento CreateMemento()
        {
            return new HistoryMemento(Name, this);
        }

        public IHistoryMemento CreateHistoryMemento()
        {
            return new HistoryMemento(Name, this);
        }

        public IHistoryMemento CreateHistoryMemento(Element focus)
        {
            return CreateHistoryMemento();
        }

        public IHistoryMemento PerformUndo()
        {
            return CreateHistoryMemento().PerformUndo();
        }

        public void Dispose()
        {
            MementoMonitorVistor.Monitors.Remove(this);
        }
    }
}
