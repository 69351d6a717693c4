/*
 * Adds an extension method that appends a captioned, field-bound column to a DevExpress tree-list
 * column collection, and declares an empty factory class.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.详细对比
{
	public static class TreeListColumnCollectionExtensions
	{
		/// <summary>
		/// Unless told otherwise, cells align Near and headers Centre.
		/// </summary>
		public static TreeListColumn Add(this TreeListColumnCollection collection, string caption, string field, HorzAlignment colCellAlign = HorzAlignment.Near, HorzAlignment colHeaderAlign = HorzAlignment.Center)
		{
			var v = collection.Add();
			// Count is read after Add, so it already includes the new column. On an empty
			// collection the first column gets 1, not 0.
			v.VisibleIndex = collection.Count;
			v.Caption = caption;
			v.FieldName = field;
			v.AppearanceHeader.TextOptions.HAlignment = colHeaderAlign;
			v.AppearanceCell.TextOptions.HAlignment = colCellAlign;
			return v;
		}
	}
	public class TreeListFactory
	{
		public TreeListFactory()
		{ 
		}
	}
}
