using System;
using System.Linq;
using System.Xml.Serialization;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    public interface IElementList : IQList
    {
        Element FindElement(Func<Element, bool> match, bool deep = true, bool isSelf = false);

        Element NewElement();
    }

    [Serializable]
    public partial class ElementList<T> : QList<T>, IElementList where T : Element, new()
    {
        public ElementList()
        {
        }

        public ElementList(object owner)
        {
            SetOwner(owner);
        }

        [XmlIgnore]
        public object Owner
        {
            get { return GetOwner(); }
            set { SetOwner(value); }
        }

        //序列化时根元素的名称
        [XmlIgnore]
        public string XmlRootElementName { get; set; }

        public Document GetDocument()
        {
            var owner = OwnerAs<Element>();
            return owner == null ? null : owner.GetDocument();
        }

        public virtual T NewItem()
        {
            T item = new T();
            item.Ident = Identifier.GuidToLongId();
            Add(item);
            return item;
        }

        public Element NewElement()
        {
            return NewItem();
        }

        public T Add()
        {
            return NewItem();
        }

        public void InsertItem(T item, int index, bool setOwner)
        {
            Insert(Math.Max(0, Math.Min(index, Count)), item);
            if (setOwner)
                item.SetOwner(this);
        }

        //删去符合条件的各项
        public int Remove(Predicate<T> match)
        {
            var items = FindAll(match);
            items.ForEach(e => e.RemoveThis());
            return items.Count;
        }

        public T AddItem(T item)
        {
            Add(item);
            return item;
        }

        public void ForEachElements<TE>(Action<TE> action, bool deep = true) where TE : Element
        {
            foreach (T e in this.ToList())
            {
                if (e is TE)
                    action(e as TE);
                if (deep)
                    e.ForEachElements(action, true);
            }
        }

        public void ForEachElements(Action<T> action, bool deep = true)
        {
            ForEachElements<T>(action, deep);
        }

        public TE FindElement<TE>(Func<TE, bool> match, bool deep = true, bool isSelf = false) where TE : Element
        {
            foreach (T e in this)
            {
                TE r = e.FindElement(match, deep, true);
                if (r != null)
                    return r;
            }
            return null;
        }

        public Element FindElement(Func<Element, bool> match, bool deep = true, bool isSelf = false)
        {
            return FindElement<Element>(match, deep);
        }
    }
}
