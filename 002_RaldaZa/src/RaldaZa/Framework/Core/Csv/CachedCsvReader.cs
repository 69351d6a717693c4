/*
 * Exposes one column of a row held as a string array as a read-only PropertyDescriptor for data
 * binding. GetValue indexes the row with the column index in Be4fdpVaS8, which ColumnIndex also
 * returns. Writes and resets do nothing, IsReadOnly reports true and the capability checks report
 * false, so bound controls treat the column as not editable. ComponentType and PropertyType are
 * resolved from metadata tokens on every read.
 */
using System;

namespace RaldaZa.Framework.Core.Csv
{
    public partial class CachedCsvReader : CsvReader, System.ComponentModel.IListSource
    {
        partial class StringRowPropertyDescriptor : System.ComponentModel.PropertyDescriptor
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void WarmUpStub() { cqHDWgqn8pGuctUG9IL.RuntimeBootstrap.APlYt1ZzXbpgg(); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool ReturnTrue() { return true; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public int ColumnIndex() { return Be4fdpVaS8; }	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool ReturnFalse() { return false; }	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool CanResetValue(object component) { return ReturnFalse(); }
			/// <summary>
			/// The component must be a string[], or the cast throws; a row with no more than
			/// Be4fdpVaS8 entries throws IndexOutOfRangeException. Column 2 of {"a","b","c"} yields
			/// "c".
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object GetValue(object component) { return ((string[])component)[Be4fdpVaS8]; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void ResetValue(object component) { }

			/// <summary>
			/// Assigned values are discarded, matching IsReadOnly returning true.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void SetValue(object component,object value) { }	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool ShouldSerializeValue(object component) { return ReturnFalse(); }	

			/// <summary>
			/// Not cached: each read resolves the token again through ResolveTypeHandle and
			/// TypeFromHandle.
			/// </summary>
			public override Type ComponentType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return TypeFromHandle(ResolveTypeHandle (33555119)); } }

			public override bool IsReadOnly { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return ReturnTrue(); } }

			public override Type PropertyType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return TypeFromHandle(ResolveTypeHandle (16777225)); } }	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) { return ChSS7eqgDevFRpCIF9o.qUgc9GqUNItqI5kFdTN.D58Yt1jykKCDW(token); }	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.Type TypeFromHandle(System.RuntimeTypeHandle a) { return System.Type.GetTypeFromHandle(a); }	}
	}
}
