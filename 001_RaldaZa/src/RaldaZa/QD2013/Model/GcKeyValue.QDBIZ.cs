namespace RaldaZa.QD2013.Model
{
    public static class GcKeyValueListQdbizExtensions
    {
        //按名称找项，没有且 create 时新建（列表只有一层，deep 不起作用）
        public static T FindOrCreate<T>(this GcKeyValueList<T> list, string name, bool deep, bool create) where T : GcKeyValue, new()
        {
            return list[name] ?? (create ? list.FindOrCreate(name) : null);
        }
    }
}
