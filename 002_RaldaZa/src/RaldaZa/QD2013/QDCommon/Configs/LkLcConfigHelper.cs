/*
 * Fills the inherited Items list with one LkLcInfo for each LK child of the given element, reading
 * its Range attribute as text and its Xs attribute as a double.
 */
using RaldaZa.Framework.Extension;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon.Configs
{
	/// <summary>
	/// 楼宇层配置
	/// </summary>
	public class LkLcConfigHelper : XmlConfigHelper<LkLcInfo>
	{
		public override void Load(XElement element)
		{
            // A null element adds nothing.
            if (element == null)
            {
                return;
            }
            // Items is not cleared here, so each call appends.
            foreach (XElement item in element.Elements(XName.Get("LK")))
            {
                LkLcInfo lkItem = new LkLcInfo();
                lkItem.Range = item.AttribAsString("Range");
                // 0 is passed as the fallback for Xs.
                lkItem.Xs = item.AttribAs<double>("Xs", 0);
                LkLcInfo info = lkItem;
                base.Items.Add(info);
            }
		}
	}
}
