using System.Collections.Generic;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 按键查找的索引：子类的 AddItem 定键
    /// </summary>
    public abstract class ElementFinder<T>
    {
        protected readonly Dictionary<string, T> _cache = new Dictionary<string, T>();

        protected ElementFinder(IEnumerable<T> items)
        {
            if (items != null)
                foreach (T item in items)
                    AddItem(item);
        }

        public abstract void AddItem(T item);

        public T FinItem(string key)
        {
            T item;
            return key != null && _cache.TryGetValue(key, out item) ? item : default(T);
        }

        public bool ExistItem(string key)
        {
            return key != null && _cache.ContainsKey(key);
        }
    }
}
