using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 重庆导则导出
	{
		/// <summary>
		/// Walks the project's bill items through the collector and writes one 分部分项工程量清单 element
		/// per collected item, in the order they were collected.
		/// </summary>
		private void ExportFbfxItems(XElement parent)
		{
            重庆导则导出.bet collector = new 重庆导则导出.bet();
            collector.zyXms = new List<XmItem>();

			// The collector's list must exist before this traversal, because the callback behind
			// kng adds to zyXms as it walks.
			ProjectDoc.ForEachXmItems(collector.kng, true, true);
			foreach (XmItem xmItem in collector.zyXms)
			{
				XElement element = AddElement(parent, "分部分项工程量清单");
				AddAttribute(element, "编码", xmItem.Code);
				AddAttribute(element, "项目名称", xmItem.Name);
				AddAttribute(element, "计量单位", xmItem.Unit);
				AddNumberAttribute(element, "数量", xmItem.JlGcl);
				AddNumberAttribute(element, "单价", xmItem.Price);
				AddNumberAttribute(element, "合价", xmItem.JlHj);
				AddNumberAttribute(element, "含税合价", xmItem.JlHsHj);
				AddAttribute(element, "备注", xmItem.Remark);
			}
        }
        private void ExportGljHz(XElement parent)
        {
            using (ClHzHelper clHzHelper = new ClHzHelper())
            {
                // Summarises labour, material and machinery across bill items, measure items and
                // other items together.
                clHzHelper.LoadClHz(this.ProjectDoc, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                foreach (ClHzItem clHzItem in clHzHelper.ClHzs)
                {
                    // Items rejected by this check produce no 工料机汇总分析 element at all.
                    if (!FWbbTnJ9IYM4swmIl7be(clHzItem))
                    {
                        continue;
                    }
                    XElement xelement = AddElement(parent, "工料机汇总分析");
                    AddAttribute(xelement, "编码", clHzItem.Code);
                    AddAttribute(xelement, "名称", clHzItem.Name);
                    AddAttribute(xelement, "规格", clHzItem.GgXhm);
                    AddAttribute(xelement, "计量单位", (string)jdFf1RJ9L9lRokkRYYHw(clHzItem));
                    AddNumberAttribute(xelement, "单价", clHzItem.Dwdj_clf);
                }
            }
        }
        /// <summary>
        /// Writes one 主要材料与工程设备 entry with an empty name, an empty flag and a zero price, whatever
        /// the project holds.
        /// </summary>
        private void ExportMainMaterials(XElement parent)
        {
            XElement element = AddElement(parent, "主要材料与工程设备");
            AddAttribute(element, "项目名称", "");
            AddAttribute(element, "暂估价_是否计入", "");
            AddNumberAttribute(element, "单价", 0.0);
        }
		public 重庆导则导出()
		{
			// The overview lookup begins empty.
			t5trUlq8i0k = new Dictionary<string, GcgkItem>();
		}
#if SECOND_COPY
		/// <summary>
		/// Returns an empty string when the key is absent, so callers never see a missing-key
		/// exception.
		/// </summary>
		private string GetGcgkValue(string key)
		{
			if (af4rUtPEGp9().ContainsKey(key))
			{
                return af4rUtPEGp9()[key].Value;
			}
			return "";
		}
#endif
        private void SetCodeAndName(XElement element, string code, string name)
		{
			AddAttribute(element, "编码", code);
			AddAttribute(element, "名称", name);
		}
		private void SetXmItemAttributes(XElement element, XmItem xmItem)
		{
            AddAttribute(element, "项目编码", xmItem.Code);
            AddAttribute(element, "名称", xmItem.Name);
            AddAttribute(element, "计量单位", xmItem.Unit);
            AddNumberAttribute(element, "数量", xmItem.JlGcl);
            AddNumberAttribute(element, "单价", xmItem.Price);
            AddNumberAttribute(element, "合价", xmItem.JlHj);
            AddAttribute(element, "备注", xmItem.Remark);
		}
		private void AddFyItem(XElement parent, FyItem fyItem)
		{
			// Each fee item becomes a child element named 备注 under the given parent; 计算基础 is
			// always written empty.
			XElement element = AddElement(parent, "备注");
			AddAttribute(element, "项目编码", (string)GiFMCVJ9W5r1GVOe6KxU(fyItem));
			AddAttribute(element, "项目名称", fyItem.Name);
			AddAttribute(element, "项目简述", fyItem.Description);
			AddNumberAttribute(element, "数量", arsjQ9J9knw2yhcy7EPB(fyItem));
			AddNumberAttribute(element, "收费标准", fyItem.Rate);
			AddNumberAttribute(element, "金额", fyItem.Price);
			AddAttribute(element, "计算基础", "");
		}
	}
}
