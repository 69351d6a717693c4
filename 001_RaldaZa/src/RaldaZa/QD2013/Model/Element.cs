using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 文档树的元素：子元素由 GetChildElementList 给出，计算状态向上传递
    /// </summary>
    [Serializable]
    public partial class Element : QObject, IMemento
    {
        public Element()
        {
        }

        public Element(object owner)
        {
            SetOwner(owner);
        }

        //构造时登记本元素；给了所有者时挂上
        public void AddInstance(Element e)
        {
        }

        public void AddInstance(Element e, object owner)
        {
            e.SetOwner(owner);
        }

        public long Ident { get; set; }

        [XmlIgnore]
        public long Id { get => Ident; set => Ident = value; }

        public virtual string Name { get; set; }

        public bool BXSM { get; set; }

        public string BarCode { get; set; }

        [XmlIgnore]
        public string ElementName { get; set; }

        [XmlIgnore]
        public bool Selected { get; set; }

        //引用不作属性：ReSetOwner 会给可写属性里的元素重设所有者
        [XmlIgnore, NonSerialized]
        public object Tag;

        [XmlIgnore]
        public object Owner => GetOwner();

        [XmlIgnore]
        public bool Calced { get; set; }

        [XmlIgnore]
        public bool ShTypeCalced { get; set; }

        //本元素持有的部分：读出时才建（反序列化时不建），并挂上所有者
        protected T Owned<T>(ref T value) where T : QObject, new()
        {
            if (value == null && !IsSerializeringOrDeSerializering())
                value = new T();
            if (value != null && value.GetOwner() != this)
                value.SetOwner(this);
            return value;
        }

        protected T OwnedList<T>(ref T list) where T : class, IQList, new()
        {
            if (list == null && !IsSerializeringOrDeSerializering())
                list = new T();
            if (list != null && list.GetOwner() != this)
                list.SetOwner(this);
            return list;
        }

        public virtual IElementList GetChildElementList()
        {
            return null;
        }

        public bool HasChild()
        {
            IElementList list = GetChildElementList();
            return list != null && list.Count > 0;
        }

        public bool HasChild(Func<Element, bool> match)
        {
            IElementList list = GetChildElementList();
            return list != null && list.Cast<Element>().Any(match);
        }

        public Element ParentAsElement()
        {
            return ParentAs<Element>();
        }

        public TDest ReversalParent<TDest>() where TDest : QObject
        {
            return ReversalParent<TDest>(false);
        }

        public T FindSelfOrParentType<T>(bool isSelf = true) where T : QObject
        {
            return ReversalParent<T>(isSelf);
        }

        public Document GetDocument()
        {
            return ReversalParent<Document>(true);
        }

        public T GetRootNode<T>() where T : class
        {
            return GetRoot2() as T ?? this as T;
        }

        public object GetRootNode()
        {
            return GetRoot2() ?? this;
        }

        public int IndexInList()
        {
            IQList list = OwnerAsList();
            return list == null ? -1 : list.IndexOf(this);
        }

        public Element PrevElement()
        {
            int i = IndexInList();
            return i > 0 ? OwnerAsList()[i - 1] as Element : null;
        }

        public long GetLongId()
        {
            if (Ident == 0)
                Ident = Identifier.GuidToLongId();
            return Ident;
        }

        //复制来的元素取新标识
        public virtual void GenerateNewIdent()
        {
            Ident = Identifier.GuidToLongId();
        }

        public virtual double GetJe()
        {
            return 0d;
        }

        public virtual double GetJe(string name)
        {
            return GetPropertyValueAs<double>(name, 0d);
        }

        //精度：小数位数
        public int GetElementAccuracy(string name, int defaultValue)
        {
            return ProjectCalcAccuracyHelper.GetElementAccuracy(this, name, defaultValue);
        }

        //isSelf：含本元素；deep：含各级子元素；childFirst：先子后父
        public void ForEachElements<T>(Action<T> action, bool isSelf, bool deep, bool childFirst) where T : Element
        {
            if (isSelf && !childFirst && this is T)
                action((T)this);
            IElementList list = GetChildElementList();
            if (list != null)
                foreach (Element e in list.Cast<Element>().ToList())
                {
                    if (deep)
                        e.ForEachElements(action, true, true, childFirst);
                    else if (e is T)
                        action((T)e);
                }
            if (isSelf && childFirst && this is T)
                action((T)this);
        }

        public void ForEachElements<T>(Action<T> action, bool deep = true) where T : Element
        {
            ForEachElements(action, false, deep, false);
        }

        public void ForEachElements(Action<Element> action, bool deep = true)
        {
            ForEachElements<Element>(action, false, deep, false);
        }

        public T FindElement<T>(Func<T, bool> match, bool deep = true, bool isSelf = false) where T : Element
        {
            if (isSelf && this is T && match((T)this))
                return (T)this;
            IElementList list = GetChildElementList();
            if (list == null)
                return null;
            foreach (Element e in list)
            {
                if (e is T && match((T)e))
                    return (T)e;
                T r = deep ? e.FindElement(match, true) : null;
                if (r != null)
                    return r;
            }
            return null;
        }

        public Element FindElement(Func<Element, bool> match, bool deep = true, bool isSelf = false)
        {
            return FindElement<Element>(match, deep, isSelf);
        }

        public List<T> ReversalChildren<T>() where T : Element
        {
            var result = new List<T>();
            ForEachElements<T>(result.Add);
            return result;
        }

        public virtual void SetCalcState(bool state)
        {
            SetCalced(state, !state);
        }

        //取另一元素的计算、选中状态
        public void SetElementState(Element e)
        {
            Calced = e.Calced;
            ShTypeCalced = e.ShTypeCalced;
            Selected = e.Selected;
        }

        //计算结果失效时上级的结果也失效
        public virtual void SetCalced(bool calced, bool upward)
        {
            Calced = calced;
            if (!calced)
            {
                XmList xl = GetOwner() as XmList;
                if (xl != null)
                    xl.Calced = false;
                ZpsClList zl = GetOwner() as ZpsClList;
                if (zl != null)
                    zl.Calced = false;
            }
            if (upward)
                ParentAsElement()?.SetCalced(calced, true);
        }

        public virtual void SetShTypeCalced(bool calced, bool upward)
        {
            ShTypeCalced = calced;
            if (upward)
                ParentAsElement()?.SetShTypeCalced(calced, true);
        }

        public void SetDocumentChanged()
        {
            Document doc = GetDocument();
            if (doc != null)
                doc.Modified = true;
        }

        public virtual IMemento GenerateMemento(MementoKind kind, params string[] props)
        {
            switch (kind)
            {
                case MementoKind.Add:
                case MementoKind.Delete:
                case MementoKind.ChangedPostion:
                    return new ElementListMemento(this, kind);
                default:
                    return new ElementPropMemento(this, props);
            }
        }

        //元素本身作备忘时由监视器即刻记下其状态（MementoMonitorVistor.Snapshot），本身不撤消
        IMemento IMemento.Undo()
        {
            return null;
        }

        void IDisposable.Dispose()
        {
        }
    }
}
