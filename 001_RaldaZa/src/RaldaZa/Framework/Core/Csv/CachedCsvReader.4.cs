/*
 * Describes one column of cached CSV rows for data binding: each row is a string[], the column is
 * index xS3xlPbjDl, and values are read-only.
 */
using System;
using System.ComponentModel;

namespace RaldaZa.Framework.Core.Csv
{
	public partial class CachedCsvReader : CsvReader, IListSource
	{
		private partial class ColumnDescriptor : PropertyDescriptor
		{
			public int GetIndex()
			{
				return xS3xlPbjDl;
			}

			public override bool CanResetValue(object a)
			{
				return false;
			}

			public override object GetValue(object a)
			{
				// A row shorter than the index throws IndexOutOfRangeException.
				return ((string[])a)[xS3xlPbjDl];
			}

			public override void ResetValue(object a)
			{
			}

			public override void SetValue(object a, object b)
			{
			}

			public override bool ShouldSerializeValue(object a)
			{
				return false;
			}

			public override Type ComponentType => typeof(string[]);

			public override bool IsReadOnly => true;

			public override Type PropertyType => typeof(string);
		}
	}
}
