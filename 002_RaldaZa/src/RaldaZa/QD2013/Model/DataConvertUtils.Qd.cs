using RaldaZa.QD2013.Model.项目;

namespace RaldaZa.QD2013.Model
{
    public static partial class DataConvertUtils
    {
        public static XmItem Data2QdItem(ListingData data)
        {
            var xm = new XmItem();
            Data2QdItem(data, xm);
            return xm;
        }

        /// <summary>
        /// Fills a listing item: code, name, unit, work content text, features and work contents (replaced).
        /// </summary>
        public static void Data2QdItem(ListingData data, XmItem xm)
        {
            xm.XmType = XmElementType.Qdx;
            data.Apply(xm);
            xm.YBH = data.BH;
            xm.GZNR = data.GZNR;
            xm.XmTz.XmTzItems.Clear();
            foreach (var tz in data.Xmtz)
                xm.XmTz.XmTzItems.Add(tz.Item);
            xm.GZNRS.GzNrItems.Clear();
            foreach (var nr in data.GZNRS)
                xm.GZNRS.GzNrItems.Add(new GzNrItem { MC = nr.MC });
        }
    }
}
