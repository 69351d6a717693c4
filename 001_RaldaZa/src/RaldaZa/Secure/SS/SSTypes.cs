/*
 * Declares enums and structs for native interop, where field order, packing and array sizes must
 * match the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaZa.Secure.SS
{
	/// <summary>
	/// Values start at 2, so 0 and 1 name no member.
	/// </summary>
	public enum INFO_FORMAT_TYPE : uint
	{
		JSON = 2u,
		STRUCT = 3u,
		STRING_KV = 4u,
		CIPHER = 5u,
	}

	public enum INFO_TYPE
	{
		LOCK_INFO = 1,
		SESSION_INFO = 2,
		LICENSE_INFO = 3,
		FILE_LIST = 4,
	}

	public enum LIC_USER_DATA_TYPE : uint
	{
		ROM = 0u,
		RAW = 1u,
		PUB = 2u,
	}

	/// <summary>
	/// Pack = 1 leaves no padding between fields. The password array is marshalled inline as a
	/// fixed 16-byte block.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ST_INIT_PARAM
	{
		public uint version;
		public uint flag;
		public Delegate pfn;
		public uint timeout;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] password;
	}

	public struct ST_LED_CONTROL
	{
		public uint index;
		public uint state;
		public uint interval;
	}
}
