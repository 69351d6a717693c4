using System.Linq;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model
{
    public static class Yn20DergfExtension
    {
        /// <summary>
        /// 云南2020项目：把定额人工费（人工类工料机的 数量×单价）计入所属定额项的 Dergf。
        /// 对定额项取其全部人工工料机，对工料机取其所在的定额项；其他项目不变。
        /// </summary>
        public static void AddDergfOfYn20(this Element item)
        {
            if (!AppSetting.IsYunNanSheng20Project())
                return;
            var xm = item as XmItem ?? item.GetParent() as XmItem;
            if (xm == null)
                return;
            xm.Dergf = xm.HLItems.Cast<HLItem>().Where(h => h.IsDeRgf()).Sum(h => h.SL * h.DJ);
        }
    }
}
