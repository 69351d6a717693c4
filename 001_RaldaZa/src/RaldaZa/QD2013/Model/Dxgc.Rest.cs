namespace RaldaZa.QD2013.Model
{
    public partial class Dxgc
    {
        /// <summary>新增一个指定类型的单位工程（同 Fxgc.NewItem&lt;T&gt;）</summary>
        public T NewItem<T>() where T : Dwgc, new()
        {
            var c = new T();
            c.Ident = global::RaldaZa.Framework.Core.Identifier.GuidToLongId();
            Catalogs.Add(c);
            return c;
        }
    }
}
