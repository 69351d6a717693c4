/*
 * Loads a native library by path in the constructor and keeps its handle in a static field, so a
 * later instance replaces the handle every instance uses. GetFunction resolves an export by
 * ordinal and wraps it in a managed delegate of the caller's type. Free releases the handle.
 * Delegates obtained earlier must not be called after Free. Errors are caught and printed to the
 * console rather than thrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace U8DataExport;

internal partial class LoadLib
{
	private static nint libraryHandle;
	[DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
	private static extern nint LoadLibrary(string fileName);

	/// <summary>
	/// The int stands where a name pointer would go, so the value reaches Windows as an export
	/// ordinal rather than a name.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", SetLastError = true)]
	private static extern nint GetProcAddress(nint module, int ordinal);

	[DllImport("kernel32.dll", EntryPoint = "FreeLibrary", SetLastError = true)]
	private static extern bool FreeLibrary(nint module);

	[MethodImpl(MethodImplOptions.NoInlining)]
	public LoadLib(string a)
	{
		InitializeRuntime();
		SlgosohVIURnidCZNLpb(this);
		try
		{
			libraryHandle = LoadLibrary(a);
		}
		catch (Exception ex)
		{
			WriteLine(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(580068), GetExceptionMessage(ex));
		}
	}

	// 构造函数开头对基类构造的调用，无事可做
	static void SlgosohVIURnidCZNLpb(object o)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Delegate GetFunction(int a, Type b)
	{
		try
		{
			nint intPtr = GetProcAddress(libraryHandle, a);
			// The delegate type must match the native signature and calling convention, or calls
			// through it go wrong at run time.
			return (Delegate)GetDelegateForPointer(intPtr, b);
		}
		catch (Exception ex)
		{
			WriteLine(Concat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(580134), GetExceptionMessage(ex)));
			// Callers get null instead of an exception when the lookup or wrapping throws.
			return null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Free()
	{
		_ = libraryHandle;
		try
		{
			FreeLibrary(libraryHandle);
		}
		catch (Exception ex)
		{
			WriteLine(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(580188), GetExceptionMessage(ex));
		}
	}

	/// <summary>
	/// Writes low byte first, so 0x12345678 becomes 78 56 34 12. A null array or one under four
	/// bytes is left untouched and gives false.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool WriteInt32LittleEndian(int a, ref byte[] b)
	{
		if (b != null && b.Length >= 4)
		{
			b[0] = (byte)(a & 0xFF);
			b[1] = (byte)((a & 0xFF00) >> 8);
			b[2] = (byte)((a & 0xFF0000) >> 16);
			// Shifting before masking drops sign extension, so -1 still yields 0xFF here.
			b[3] = (byte)((a >> 24) & 0xFF);
			return true;
		}
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeRuntime()
	{
		QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetExceptionMessage(object a)
	{
		return ((Exception)a).Message;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void WriteLine(object a, object b)
	{
		// The first argument is a composite format string and b fills its placeholder.
		Console.WriteLine((string)a, b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetDelegateForPointer(nint a, Type b)
	{
		return Marshal.GetDelegateForFunctionPointer(a, b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object Concat(object a, object b)
	{
		return (string)a + (string)b;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void WriteLine(object a)
	{
		Console.WriteLine((string)a);
	}
}
