/*
 * Supplies fixed, in-memory reference lists for the quantity forms: two lists of XmItem entries
 * and two lists of FyItem fee entries. Each XmItem has a code, a unit and a name, and only the
 * first list also sets TemporaryBsXx. Each FyItem carries a rate string in BL. Every call builds a
 * new list. The two XmItem getters also store their result in the shared static Items, so
 * whichever ran last replaces the other's list. No call order is required.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
	public class Data
	{
		/// <summary>
		/// Holds only the list built by the most recent GetBsxxList or GetYsxxList call. A caller
		/// that kept an earlier returned list still has its own reference, because each call
		/// allocates a new list.
		/// </summary>
		private static List<XmItem> Items { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<XmItem> GetBsxxList()
		{
			// Rebuilt on every call, so changes a caller made to a previously returned list do not
			// carry into the next call.
			Data.Items = new List<XmItem>
			{
				new XmItem
				{
					// BH and TemporaryBsXx are strings, so they compare and sort as text rather
					// than as numbers.
					BH = "4510032",
					DW = "㎡",
					MC = "自动门",
					TemporaryBsXx = "4500"
				},
				new XmItem
				{
					BH = "4510034",
					DW = "㎡",
					MC = "双向弹簧门",
					TemporaryBsXx = "4501"
				},
				new XmItem
				{
					BH = "4510035",
					DW = "㎡",
					MC = "单裁口子母门",
					TemporaryBsXx = "4502"
				},
				new XmItem
				{
					BH = "4510036",
					DW = "㎡",
					MC = "单扇带亮卷帘门",
					TemporaryBsXx = "4503"
				},
				new XmItem
				{
					BH = "4510037",
					DW = "㎡",
					MC = "电动卷帘门",
					TemporaryBsXx = "4504"
				},
				new XmItem
				{
					BH = "4510038",
					DW = "㎡",
					MC = "彩钢卷帘门",
					TemporaryBsXx = "4505"
				},
				new XmItem
				{
					BH = "4510039",
					DW = "㎡",
					MC = "防盗窗(网)",
					TemporaryBsXx = "4506"
				},
				new XmItem
				{
					BH = "4510040",
					DW = "㎡",
					MC = "不锈钢电梯门",
					TemporaryBsXx = "4507"
				},
				new XmItem
				{
					BH = "4510041",
					DW = "㎡",
					MC = "不锈钢电梯包厢",
					TemporaryBsXx = "4508"
				},
				new XmItem
				{
					BH = "4510042",
					DW = "㎡",
					MC = "简易门窗安装",
					TemporaryBsXx = "4509"
				},
				new XmItem
				{
					BH = "4510043",
					DW = "㎡",
					MC = "卷帘门安装",
					TemporaryBsXx = "45010"
				}
			};
			return Data.Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<XmItem> GetYsxxList()
		{
			// Unlike GetBsxxList, these entries leave TemporaryBsXx unset.
			Data.Items = new List<XmItem>
			{
				new XmItem
				{
					BH = "4520001",
					DW = "㎡",
					MC = "烤漆胶合板门"
				},
				new XmItem
				{
					BH = "4520002",
					DW = "㎡",
					MC = "烤漆门套"
				}
			};
			return Data.Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<FyItem> GetJzFyItemList()
		{
			// Not stored in Items. Each call returns a new list that only the caller references.
			return new List<FyItem>
			{
				new FyItem
				{
					// BL is kept as text such as "1.23", so any consumer applying it as the
					// multiplier named in JSS must first convert it to a number.
					MC = "无说明人工费",
					Bz = "按工日法计算",
					JSS = "人工费×系数",
					BL = "1.23"
				},
				new FyItem
				{
					MC = "总包服务费",
					Bz = "总价",
					JSS = "人工费×系数",
					BL = "6.27"
				},
				new FyItem
				{
					MC = "总包配合费",
					Bz = "总价",
					JSS = "人工费×系数",
					BL = "5.74"
				}
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<FyItem> GetQtFyItemList()
		{
			// The first three entries repeat GetJzFyItemList's names, but the second and third
			// carry different rates ("6.20" against "6.27", "5.70" against "5.74"). Three further
			// fees follow them.
			return new List<FyItem>
			{
				new FyItem
				{
					MC = "无说明人工费",
					Bz = "按工日法计算",
					JSS = "人工费×系数",
					BL = "1.23"
				},
				new FyItem
				{
					MC = "总包服务费",
					Bz = "总价",
					JSS = "人工费×系数",
					BL = "6.20"
				},
				new FyItem
				{
					MC = "总包配合费",
					Bz = "总价",
					JSS = "人工费×系数",
					BL = "5.70"
				},
				new FyItem
				{
					MC = "管理费",
					Bz = "总价",
					JSS = "人工费×系数",
					BL = "7.20"
				},
				new FyItem
				{
					MC = "利润",
					Bz = "总价",
					JSS = "人工费×系数",
					BL = "13.5"
				},
				new FyItem
				{
					MC = "安全文明施工费",
					Bz = "总价",
					JSS = "人工费×系数",
					BL = "9.80"
				}
			};
		}
	}
}
