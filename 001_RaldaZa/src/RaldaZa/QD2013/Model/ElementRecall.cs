using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 建立时记下元素的值（Store），Dispose 时写回（ReCall）；用于重建元素内容前后
    /// </summary>
    public abstract class ElementRecall<T> : IDisposable where T : Element
    {
        protected ElementRecall()
        {
        }

        protected ElementRecall(T element)
        {
            Element = element;
            Store();
        }

        public T Element { get; protected set; }

        protected abstract void Store();

        protected abstract void ReCall();

        public void Dispose()
        {
            if (Element != null)
                ReCall();
        }
    }
}
