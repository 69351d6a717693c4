namespace RaldaZa.QD2013.QDBusiness
{
    public partial class AdjustPriceCatalog
    {
        //按列的字段名取属性值（树表显示用）
        public object GetValue(string name)
        {
            object ret = null;
            GetPropertyValue(name, ref ret);
            return ret;
        }
    }

    public partial class AdjustPriceModel
    {
        public object GetValue(string name)
        {
            object ret = null;
            GetPropertyValue(name, ref ret);
            return ret;
        }
    }
}
