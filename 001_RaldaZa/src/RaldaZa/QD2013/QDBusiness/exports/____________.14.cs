/*
 * Builds XML export elements for project catalog entries, using the enclosing exporter for element
 * and attribute helpers. kjv appends one row under kju.xe for a catalog. The row gets a code that
 * is unique within kju.fxBhs, the catalog's name, two amounts, a memo, and then its XmItems. kjx
 * appends a table element under xe for the catalog's fee table, with one child row per FyItem, or
 * a placeholder row when there are none. Both methods check the exporter's Kind to decide whether
 * to write real amounts or zeros.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml.Linq;

using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness;
using System.Data.OleDb;
using WinFormLib;

namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 重庆导则导出_新点修改版
	{
		private sealed partial class bdg
		{
			internal void kjv(RaldaZa.QD2013.Model.GcCatalog cata)
			{
				// The catalog's own Bm is kept unless it is empty or already used. In that case
				// the shared counter kju.fxBh supplies the code and is advanced. For example, with
				// fxBh at 7, a duplicate Bm becomes "7" and fxBh becomes 8.
				string bh = cata.Bm;
				if (string.IsNullOrEmpty(bh) || kju.fxBhs.Contains(bh))
				{
					bh = kju.fxBh.ToString();
					kju.fxBh = kju.fxBh + 1;
				}
				// The code is recorded whether it was kept or generated, so later calls can detect
				// duplicates against it.
				kju.fxBhs.Add(bh);
				XElement row = kju.kjt.AddElement(kju.xe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276030));
				kju.kjt.iMSrVQOwfsm(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248106), bh, 20);
				kju.kjt.iMSrVQOwfsm(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), cata.Name, 255);
				// When Kind contains the tested value, both amounts are written as zero; otherwise
				// they come from GetFyJe passed through B1qrV9U8i2X.
				if (kju.kjt.Kind.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(284464)))
				{
					kju.kjt.MYwrVVlXv9J(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 0d, 2);
					kju.kjt.MYwrVVlXv9J(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293886), 0d, 2);
				}
				else
				{
					kju.kjt.MYwrVVlXv9J(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), kju.kjt.B1qrV9U8i2X(cata.GetFyJe(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998))), 2);
					kju.kjt.MYwrVVlXv9J(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293886), kju.kjt.B1qrV9U8i2X(cata.GetFyJe(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610))), 2);
				}
				string memo = cata.Bz;
				// For ZFxgc entries the memo gains fxgc's IndexInList position and name, and a
				// different format is used when Bz already has text so that text is kept.
				if (cata is RaldaZa.QD2013.Model.ZFxgc)
				{
					int index = fxgc.IndexInList();
					if (string.IsNullOrEmpty(memo))
					{
						memo = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(313424), index, fxgc.Name);
					}
					else
					{
						memo = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(313454), memo, index, fxgc.Name);
					}
				}
				kju.kjt.Lu2rVj4xCsw(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), memo);
				// Items are written only after the row's own attributes are set, with cata passed
				// alongside its XmItems.
				kju.kjt.HVVr9mNEY4a(row, cata.XmItems, cata);
			}
		}

		private sealed class bdh
		{
			/// <summary>
			/// Exporter whose helpers, Kind and row counter kjx uses.
			/// </summary>
			public 重庆导则导出_新点修改版 kjw;

			/// <summary>
			/// Parent element under which kjx adds its table.
			/// </summary>
			public XElement xe;

			internal void kjx(RaldaZa.QD2013.Model.GcCatalog cata)
			{
				XElement table = kjw.AddElement(xe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295796));
				// A non-null FyCs result of another type makes this cast throw
				// InvalidCastException.
				RaldaZa.QD2013.Model.FyTable fyTable = (RaldaZa.QD2013.Model.FyTable)cata.FyTables.FyCs();
				kjw.iMSrVQOwfsm(table, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237572), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912), 20);
				kjw.iMSrVQOwfsm(table, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), cata.Name, 255);
				// This table amount may be replaced inside the loop.
				kjw.MYwrVVlXv9J(table, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), kjw.B1qrV9U8i2X(fyTable.JE), 2);
				kjw.Lu2rVj4xCsw(table, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), "");
				foreach (RaldaZa.QD2013.Model.FyItem item in fyTable.FyItems)
				{
					XElement row = kjw.AddElement(table, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275986));
					// The row code joins item.BH with the counter from VP1rRaYYvlP, which is
					// advanced after each row, so successive items get counter values 3, 4 and so
					// on.
					kjw.iMSrVQOwfsm(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026), string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294724), item.BH, kjw.VP1rRaYYvlP()), 20);
					kjw.iMSrVQOwfsm(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), item.MC, 255);
					kjw.Lu2rVj4xCsw(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276628), item.JSS);
					kjw.Lu2rVj4xCsw(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278268), item.CExp);
					kjw.FaSrVWtgGWo(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239408), item.FL);
					// The item's JE is written only when Kind contains either tested value;
					// otherwise zero is written.
					if (kjw.Kind.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131572)) || kjw.Kind.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293924)))
					{
						kjw.MYwrVVlXv9J(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), item.JE, 2);
					}
					else
					{
						kjw.MYwrVVlXv9J(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 0d, 2);
					}
					// A null MC yields false rather than throwing.
					kjw.SetBoolAttribute(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294742), item.MC != null && item.MC.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247798)));
					kjw.Lu2rVj4xCsw(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), item.Bz);
					kjw.FaSrVWtgGWo(row, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), kjw.tZGrVqQpBMP(item.MC));
					// An item whose MC contains the tested text overwrites the table amount with
					// its raw JE. If several items match, the last one wins.
					if (item.MC != null && item.MC.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142858)))
					{
						table.SetAttributeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), item.JE);
					}
					kjw.kmqrRnn3aXY(kjw.VP1rRaYYvlP() + 1);
				}
				// With an empty FyItems, one placeholder row is added and the counter is not
				// advanced, so the table never ends up without such a child.
				if (table.Element(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275986)) == null)
				{
					XElement emptyRow = kjw.AddElement(table, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275986));
					kjw.iMSrVQOwfsm(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026), "", 255);
					kjw.iMSrVQOwfsm(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), "", 255);
					kjw.Lu2rVj4xCsw(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276628), "");
					kjw.Lu2rVj4xCsw(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278268), "");
					kjw.FaSrVWtgGWo(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239408), 100d);
					kjw.MYwrVVlXv9J(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 0d, 2);
					kjw.SetBoolAttribute(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294742), false);
					kjw.Lu2rVj4xCsw(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), "");
					kjw.Lu2rVj4xCsw(emptyRow, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(313492));
				}
			}
		}

		private sealed partial class bdi
		{
			public RaldaZa.QD2013.Model.FyList fyItems;
		}
	}
}
