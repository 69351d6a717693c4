/*
 * Describes one CSV column as a read-only bindable property of a row held as string[]. GetValue
 * returns the row's element at the stored column index. The write members do nothing or report
 * false. The component and property types are resolved from tokens through the two static helpers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Core.Csv
{
    /// <summary>
    /// 可缓存的CSV读取器,该读取器可实现将数据缓存到内存中,再从内存中读取数据，避免磁盘IO，速度要快一些,不过也要注意内存使用上的问题
    /// </summary>
    public partial class CachedCsvReader: CsvReader, IListSource
    {
		/// <summary>
		/// 属性描述器
		/// </summary>
		private partial class ColumnDescriptor : PropertyDescriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public int ColumnIndex()
			{
				return kFmoSdVN3J;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool CanResetValue(object a)
			{
				return false;
			}
			/// <summary>
			/// The component must be a string[] row. With index 2 and the row {"a","b","c"}, it
			/// returns "c". Any other component type throws InvalidCastException, and a row shorter
			/// than index + 1 throws IndexOutOfRangeException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object GetValue(object a)
			{
				return ((string[])a)[kFmoSdVN3J];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void ResetValue(object a)
			{ }
			/// <summary>
			/// The body is empty, so values written through data binding are discarded, which
			/// matches IsReadOnly returning true.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void SetValue(object a, object b)
			{ }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool ShouldSerializeValue(object a)
			{
				return false;
			}
			public override Type ComponentType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return GetTypeFromHandle(GetTypeHandleFromToken(33555117)); }
			}
			public override bool IsReadOnly
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return true; }
			}
			public override Type PropertyType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return GetTypeFromHandle(GetTypeHandleFromToken(16777225)); }
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
			{
				return kiZmwjmpvVbjcQ43vGZ.iTRZtmmLjwaYpQ2OT4x.QoVbS9jHs6iRS(token);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
			{
				return Type.GetTypeFromHandle(a);
			}
		}
	}
}
