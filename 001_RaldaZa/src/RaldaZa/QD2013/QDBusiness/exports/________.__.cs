/*
 * Builds an XML export of a unit's fee data, writing each fee item as attributes on an element:
 * groups recursively, leaves flatly. WriteUnitProject adds eight child elements to the given
 * parent in a fixed order and fills each through its own writer. It then routes every row of the
 * unit's fee table into one of those elements by fee type. Finally it replaces each element's
 * total attribute with the sum taken over that element's children.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Util;
using RaldaZa.QD2013.DataLayer;
using StringTable = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O;

namespace RaldaZa.QD2013.QDBusiness.exports
{
public partial class 重庆全国导则导出
{
	/// <summary>
	/// With a null table only the header attributes are written, giving an empty name and a zero
	/// total. WriteUnitProject always calls it this way for level1, whose children come later from
	/// the routing loop.
	/// </summary>
	private void WriteFyTable(XElement node, FyTable table = null) {
		AddAttribute(node, StringTable.YOOnZ6LLN90(4466), table == null ? "" : table.GetName());
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(25886), table == null ? 0d : table.GetSumfy());
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(299024), 0d);
		AddAttribute(node, StringTable.YOOnZ6LLN90(165450), StringTable.YOOnZ6LLN90(299058));
		AddAttribute(node, StringTable.YOOnZ6LLN90(190268), "");
		if (table == null)
		{
			return;
		}
		// A top-level row with the excluded name or type is dropped along with its whole subtree.
		// A row with children becomes a group element and any other row becomes a leaf element.
		foreach (FyItem row in table.GetFyItems())
		{
			if (row.FyName == StringTable.YOOnZ6LLN90(142858))
			{
				continue;
			}
			if (row.FyType == StringTable.YOOnZ6LLN90(238574))
			{
				continue;
			}
			if (row.HasChildren)
			{
				var xm = AddElement(node, StringTable.YOOnZ6LLN90(274518));
				WriteFyGroup(xm, row);
			}
			else
			{
				var xn = AddElement(node, StringTable.YOOnZ6LLN90(274568));
				WriteFyItem(xn, row);
			}
		}
	}
	/// <summary>
	/// A group carries its own FyYsSum but no quantity, rate or value. Recursion depth follows the
	/// depth of the item tree.
	/// </summary>
	private void WriteFyGroup(XElement node, FyItem item) {
		AddAttribute(node, StringTable.YOOnZ6LLN90(4466), item.FyName);
		AddAttribute(node, StringTable.YOOnZ6LLN90(268070), item.FyCode);
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(25886), item.FyYsSum);
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(299024), 0d);
		AddAttribute(node, StringTable.YOOnZ6LLN90(165450), "");
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(191442), 0d);
		AddAttribute(node, StringTable.YOOnZ6LLN90(190268), item.FyId);
		// As at the top level, a child with children is written as a group and any other child as
		// a plain item. No name or type filter is applied here.
		foreach (FyItem child in item.GetFyItems())
		{
			if (child.HasChildren)
			{
				var xm = AddElement(node, StringTable.YOOnZ6LLN90(274518));
				WriteFyGroup(xm, child);
			}
			else
			{
				var xn = AddElement(node, StringTable.YOOnZ6LLN90(274568));
				WriteFyItem(xn, child);
			}
		}
	}
	/// <summary>
	/// A leaf adds quantity, config id, rate and value to the attributes a group writes. The
	/// attribute keyed 299024 is always written as zero.
	/// </summary>
	private void WriteFyItem(XElement node, FyItem item) {
		AddAttribute(node, StringTable.YOOnZ6LLN90(4466), item.FyName);
		AddAttribute(node, StringTable.YOOnZ6LLN90(268070), item.FyCode);
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(268096), item.FyGcl);
		AddAttribute(node, StringTable.YOOnZ6LLN90(268772), Convert.ToString(item.LxfyDyConfId));
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(268082), item.BhrtFyRate);
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(25780), item.FyValue);
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(25886), item.FyYsSum);
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(299024), 0d);
		AddAttribute(node, StringTable.YOOnZ6LLN90(165450), "");
		AddNumberAttribute(node, StringTable.YOOnZ6LLN90(191442), 0d);
		AddAttribute(node, StringTable.YOOnZ6LLN90(190268), item.FyId);
	}
	private void WriteUnitProject(System.Xml.Linq.XElement forder, RaldaZa.QD2013.Model.Dwgc dw = null) {
		try
		{
			// All eight elements are appended before any is filled, so their document order stays
			// index01 to index08 whatever the writers add.
			System.Xml.Linq.XElement level1 = AddElement(forder, "index01");
			System.Xml.Linq.XElement level2 = AddElement(forder, "index02");
			System.Xml.Linq.XElement level3 = AddElement(forder, "index03");
			System.Xml.Linq.XElement level4 = AddElement(forder, "index04");
			System.Xml.Linq.XElement level5 = AddElement(forder, "index05");
			System.Xml.Linq.XElement level6 = AddElement(forder, "index06");
			System.Xml.Linq.XElement level7 = AddElement(forder, "index07");
			System.Xml.Linq.XElement level8 = AddElement(forder, "index08");
			// With no unit, each writer gets null and the method returns without routing rows or
			// recomputing totals.
			if (dw == null)
			{
				WriteFyTable(level1);
				XDcrqb27aei(level2, null);
				SW4rqKJnovO(level3, null);
				VDVrqkplupQ(level4, null);
				S5Xrqv1BqWW(level5, null);
				UKqrqcRX6Xu(level6, null);
				q54rqDCLXmw(level7, null);
				dIyrqWuqG21(level8, null);
			}
			else
			{
				WriteFyTable(level1);
				XDcrqb27aei(level2, dw.GetFyTables().GetSmTable());
				SW4rqKJnovO(level3, dw.GetFyTables().GetHzTable());
				VDVrqkplupQ(level4, dw.GetFyTables().GetHzTable());
				S5Xrqv1BqWW(level5, dw);
				UKqrqcRX6Xu(level6, dw.GetFyTables().GetFbfxTable());
				q54rqDCLXmw(level7, dw.GetFyTables().GetCsxmTable());
				dIyrqWuqG21(level8, dw.GetFyTables().GetCsxmTable());
				// Each row goes to at most one level by its type, except one type whose rows go to
				// both level7 and level8. XElement.IsEmpty is true while an element has no
				// content, whatever its attributes. So a row is dropped when its target level
				// received no child content from its writer.
				foreach (FyItem row in dw.GetFyTables().GetDwTable().GetFyItems())
				{
					string fytype = row.FyType;
					if (fytype == StringTable.YOOnZ6LLN90(238590))
					{
						if (level2.IsEmpty)
						{
							continue;
						}
						if (row.HasChildren)
						{
							var xn = AddElement(level2, StringTable.YOOnZ6LLN90(302770));
							qqhrqy0r9Fb(xn, row);
							continue;
						}
						var xo = AddElement(level2, StringTable.YOOnZ6LLN90(274602));
						PrXrqJZNXTx(xo, row);
						continue;
					}
					if (fytype == StringTable.YOOnZ6LLN90(242010))
					{
						if (row.HasChildren)
						{
							foreach (FyItem child in row.GetFyItems())
							{
								// A child whose name contains the marker goes to level3 only if
								// level3 has content. Otherwise it falls through to the level4
								// checks like any other child.
								if (child.FyName.Contains(StringTable.YOOnZ6LLN90(180434)) && !level3.IsEmpty)
								{
									var xr = AddElement(level3, StringTable.YOOnZ6LLN90(302814));
									m9krqBDGNIE(xr, child);
									continue;
								}
								if (level4.IsEmpty)
								{
									continue;
								}
								if (child.HasChildren)
								{
									var xs = AddElement(level4, StringTable.YOOnZ6LLN90(302898));
									BoirqtRi2tf(xs, child);
								}
								else
								{
									var xt = AddElement(level4, StringTable.YOOnZ6LLN90(274660));
									OmYrqfCOsAa(xt, child);
								}
							}
							continue;
						}
						// A row of this type without children becomes a single leaf in level4,
						// provided level4 has content.
						if (level4.IsEmpty)
						{
							continue;
						}
						var xv = AddElement(level4, StringTable.YOOnZ6LLN90(274660));
						OmYrqfCOsAa(xv, row);
						continue;
					}
					if (fytype == StringTable.YOOnZ6LLN90(238664))
					{
						if (level6.IsEmpty)
						{
							continue;
						}
						if (row.HasChildren)
						{
							var xw = AddElement(level6, StringTable.YOOnZ6LLN90(302962));
							O1Frq1ePvem(xw, row);
							continue;
						}
						var xx = AddElement(level6, StringTable.YOOnZ6LLN90(274778));
						ghfrqlaQWeV(xx, row);
						continue;
					}
					if (fytype == StringTable.YOOnZ6LLN90(276826))
					{
						// A row with children is written twice: once by the level7 writer and once
						// by the level8 writer, each only if its level has content.
						if (row.HasChildren)
						{
							if (!level7.IsEmpty)
							{
								var xy = AddElement(level7, StringTable.YOOnZ6LLN90(299158));
								GnnrqjkYvTT(xy, row);
							}
							if (level8.IsEmpty)
							{
								continue;
							}
							var xz = AddElement(level8, StringTable.YOOnZ6LLN90(299262));
							e4yrqepYjHF(xz, row);
							continue;
						}
						if (!level7.IsEmpty)
						{
							var xa = AddElement(level7, StringTable.YOOnZ6LLN90(303024));
							CX4rqAoE7uZ(xa, row);
						}
						if (level8.IsEmpty)
						{
							continue;
						}
						var xb = AddElement(level8, StringTable.YOOnZ6LLN90(303072));
						MxYrqHUbKhJ(xb, row);
						continue;
					}
					// Rows of any other type land in level1. Unlike WriteFyTable, this filter also
					// excludes a third type, and level1 is never checked for emptiness.
					if (row.FyName != StringTable.YOOnZ6LLN90(142858) && row.FyType != StringTable.YOOnZ6LLN90(238574) && row.FyType != StringTable.YOOnZ6LLN90(238600))
					{
						if (row.HasChildren)
						{
							var xq = AddElement(level1, StringTable.YOOnZ6LLN90(274518));
							WriteFyGroup(xq, row);
						}
						else
						{
							var xp = AddElement(level1, StringTable.YOOnZ6LLN90(274568));
							WriteFyItem(xp, row);
						}
					}
				}
				// Walks every direct child of forder and sums its children's total attribute.
				// Where a child lacks it, the fallback attribute is read via AttribAs with 0 as
				// default. For example, children with totals 10 and 2.5 give 12.5, which replaces
				// the zero WriteFyTable put on level1.
				foreach (var xn in forder.Elements())
				{
					double y = 0d;
					foreach (var xo in xn.Elements())
					{
						var xp = xo.Attribute(StringTable.YOOnZ6LLN90(25886));
						if (xp != null)
						{
							y += Convert.ToDouble(xp.Value);
						}
						else
						{
							y += xo.AttribAs<double>(StringTable.YOOnZ6LLN90(274722), 0d);
						}
					}
					// The sum overwrites whichever of the two attributes the level carries,
					// possibly both. A level with neither keeps no total.
					var xq = xn.Attribute(StringTable.YOOnZ6LLN90(25886));
					if (xq != null)
					{
						xq.SetValue(y);
					}
					var xr = xn.Attribute(StringTable.YOOnZ6LLN90(274722));
					if (xr != null)
					{
						xr.SetValue(y);
					}
				}
			}
		}
		catch
		{
			// Any failure is rethrown as a plain Exception with a fixed message and no inner
			// exception, so callers lose the original type and stack.
			throw new Exception("出现错误！");
		}
	}
}
}
