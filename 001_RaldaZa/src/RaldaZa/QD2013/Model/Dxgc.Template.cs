namespace RaldaZa.QD2013.Model
{
    public partial class Dxgc
    {
        //加一个指定类型的单位工程（如 Fxgc.NewItem<T>）
        public T NewItem<T>() where T : Dwgc, new()
        {
            var c = new T();
            c.Ident = global::RaldaZa.Framework.Core.Identifier.GuidToLongId();
            Catalogs.Add(c);
            return c;
        }
    }
}
