using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 元素备忘的基类：构造时 Store 记录现状，Undo 先生成反向备忘再 UndoIt 复原
    /// </summary>
    [Serializable]
    public abstract class ElementMemento : IMemento
    {
        protected Element _element;
        protected bool disposed;

        protected ElementMemento()
        {
        }

        protected ElementMemento(Element element)
        {
            _element = element;
            Store(element);
        }

        public Element Element => _element;

        public abstract void Store(Element element);

        public abstract void UndoIt();

        public abstract IMemento GenMemento();

        public virtual void FocusToElement(Action<object> focusAction)
        {
            if (focusAction != null && _element != null)
                focusAction(_element);
        }

        public IMemento Undo()
        {
            IMemento redo = GenMemento();
            Document doc = _element.GetDocument();
            UndoIt();
            if (doc == null)
                doc = _element.GetDocument();
            if (doc != null)
                doc.Modified = true;
            return redo;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            disposed = true;
        }
    }

    /// <summary>
    /// 增、删、移位：记下所在列表和位置
    /// </summary>
    public class ElementListMemento : ElementMemento
    {
        private readonly MementoKind _kind;
        private IList _list;
        private int _index;

        public ElementListMemento(Element element, MementoKind kind)
        {
            _kind = kind;
            _element = element;
            Store(element);
        }

        public override void Store(Element element)
        {
            _list = element.OwnerAsList();
            _index = _list == null ? -1 : _list.IndexOf(element);
            if (_index < 0)
                _list = null;
        }

        public override void UndoIt()
        {
            Element parent = _element.ParentAsElement();
            if (_kind != MementoKind.Delete)
                _element.RemoveThis();
            if (_kind != MementoKind.Add && _list != null)
            {
                _list.Insert(Math.Max(0, Math.Min(_index, _list.Count)), _element);
                _element.SetCalcState(false);
            }
            if (parent != null)
                parent.SetCalcState(false);
        }

        public override IMemento GenMemento()
        {
            return new ElementListMemento(_element, MementoKindUtils.UnDoKind(_kind));
        }
    }

    /// <summary>
    /// 属性值改变：记下指定的（未指定时为全部可写的简单）属性值
    /// </summary>
    public class ElementPropMemento : ElementMemento
    {
        private readonly string[] _props;
        private Dictionary<PropertyInfo, object> _values;

        public ElementPropMemento(Element element, params string[] props)
        {
            _props = props;
            _element = element;
            Store(element);
        }

        public override void Store(Element element)
        {
            var pis = element.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
            if (_props != null && _props.Length > 0)
                pis = pis.Where(p => _props.Contains(p.Name));
            else
                pis = pis.Where(p => (p.PropertyType.IsValueType || p.PropertyType == typeof(string)) && !p.IsDefined(typeof(XmlIgnoreAttribute), true));
            _values = pis.ToDictionary(p => p, p => p.GetValue(element, null));
        }

        public override void UndoIt()
        {
            foreach (var kv in _values)
                kv.Key.SetValue(_element, kv.Value, null);
            _element.SetCalcState(false);
        }

        public override IMemento GenMemento()
        {
            return new ElementPropMemento(_element, _values.Keys.Select(p => p.Name).ToArray());
        }
    }

    /// <summary>
    /// 元素的全部状态：所在位置和属性值（元素本身作备忘交给监视器时用）
    /// </summary>
    public class ElementStateMemento : ElementMemento
    {
        private ElementListMemento _pos;
        private ElementPropMemento _props;

        public ElementStateMemento(Element element) : base(element)
        {
        }

        public override void Store(Element element)
        {
            _pos = new ElementListMemento(element, MementoKind.ChangedPostion);
            _props = new ElementPropMemento(element);
        }

        public override void UndoIt()
        {
            _pos.UndoIt();
            _props.UndoIt();
        }

        public override IMemento GenMemento()
        {
            return new ElementStateMemento(_element);
        }
    }
}
