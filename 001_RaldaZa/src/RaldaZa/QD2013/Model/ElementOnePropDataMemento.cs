/*
 * Records one named property of an element for undo when that property holds an Element. Store
 * serializes that value into a memory stream, and UndoIt reads the stream back into whatever
 * object the property holds at undo time. Store must run before UndoIt, and both methods leave the
 * stream at position 0 for reuse.
 */
using System;
using System.IO;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    //撤消元素属性数据改变的备忘录类
    [Serializable]
    public partial class ElementOnePropDataMemento : ElementMemento
    {
        private object _snapshoot = null;
        private string _propName = null;
        /// <summary>
        /// Holds the serialized snapshot between Store and UndoIt, and is closed in Dispose.
        /// </summary>
        private MemoryStream _stream = null;

        //释放资源
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (_stream != null)
                    {
                        _stream.Close(); //must close,otherwise memoryleak...
                    }
                    _stream = null;
                    _element = null;
                    _snapshoot = null;
                }
                base.Dispose(disposing);
                disposed = true;
            }
        }

        public override void Store(Element element)
        {
            if (_propName == null) return;
            _snapshoot = element.GetPropertyValue(_propName); //save the whole element
            // Only Element values are serialized; any other value stays in _snapshoot but nothing
            // is written to the stream.
            if (!(_snapshoot is Element)) return;
            _stream.Position = 0;
            try
            {
                var tmp = _snapshoot as Element;
                if (tmp == null) return;
                tmp.SaveToStream(_stream, null);
            }
            finally
            {
                _stream.Position = 0;
            }
        }

        public override void UndoIt()
        {
            if (_propName == null) return;

            _stream.Position = 0;
            try
            {
                // The property is read again from the stored element, so the stream is loaded into
                // the current object in place rather than replacing the property value.
                _snapshoot = _element.GetPropertyValue(_propName);
                if (!(_snapshoot is Element)) return;
                {
                    var tmp = _snapshoot as Element;
                    if (tmp != null)
                    {
                        tmp.ReadFrom(_stream);
                    }
                    _element.SetCalcState(false);
                }
            }
            finally
            {
                _stream.Position = 0;
            }
        }

        public override IMemento GenMemento()
        {
            // Builds a new memento for the same element and property instead of copying this one's
            // stream.
            return new ElementOnePropDataMemento(_element, _propName);
        }

        public override void FocusToElement(System.Action<object> focusAction)
        {
            if (focusAction != null && _element != null)
            {
                focusAction(_element);
            }
        }
    }

}
