/*
 * Holds only type declarations for the KTDictSeg namespaces: two delegates with the same
 * signature, a direction enum, an error-kind enum, a rule interface and a bit-flag enum.
 */
using System;
using System.Collections.Generic;

namespace KTDictSeg
{
	/// <summary>
	/// Both delegates take a word list and two int lists, pre and cur, and return a bool. The shown
	/// code does not say how that bool is decided.
	/// </summary>
	public delegate bool CompareByPosFunc(List<T_WordInfo> words, List<int> pre, List<int> cur);
	public delegate bool SelectByFreqFunc(List<T_WordInfo> words, List<int> pre, List<int> cur);

	public enum T_Direction
	{
		LeftToRight = 0,
		RightToLeft = 1,
	}
}

namespace KTDictSeg.General
{
	public enum ExceptionType
	{
		UnKownType = 0,
		DbException = 1,
		FileException = 2,
		UserSubSystemException = 1000,
	}
}

namespace KTDictSeg
{
	public interface IRule
	{
		/// <summary>
		/// Implementers read preWords at index and write into retWords. Each implementer sets the
		/// meaning of the int result.
		/// </summary>
		int ProcRule(List<string> preWords, int index, List<string> retWords);
	}

	/// <summary>
	/// Each named value is a single bit, from 2 up to 1073741824, so values combine with |. POS_UNK
	/// is 0, the empty set, and HasFlag(POS_UNK) is true for any value.
	/// </summary>
	[Flags]
	public enum T_POS
	{
		POS_D_A = 1073741824,
		POS_D_B = 536870912,
		POS_D_C = 268435456,
		POS_D_D = 134217728,
		POS_D_E = 67108864,
		POS_D_F = 33554432,
		POS_D_I = 16777216,
		POS_D_L = 8388608,
		POS_A_M = 4194304,
		POS_D_MQ = 2097152,
		POS_D_N = 1048576,
		POS_D_O = 524288,
		POS_D_P = 262144,
		POS_A_Q = 131072,
		POS_D_R = 65536,
		POS_D_S = 32768,
		POS_D_T = 16384,
		POS_D_U = 8192,
		POS_D_V = 4096,
		POS_D_W = 2048,
		POS_D_X = 1024,
		POS_D_Y = 512,
		POS_D_Z = 256,
		POS_A_NR = 128,
		POS_A_NS = 64,
		POS_A_NT = 32,
		POS_A_NX = 16,
		POS_A_NZ = 8,
		POS_D_H = 4,
		POS_D_K = 2,
		POS_UNK = 0,
	}
}
