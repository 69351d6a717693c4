/*
 * Puts one static front over the two lock classes, JjLock64 and JjLock32, and picks one of them on
 * every call by checking whether the process uses 8-byte pointers. Most public methods pass their
 * arguments straight through, and where the lock layer returns object, they cast the result back
 * to string. On top of these calls, the class parses the raw text the lock layer returns:
 * key/value strings become dictionaries, and base64-encoded JSON records become MyIdentInfo
 * objects. Two static dictionaries, filled by FillGenSsDict, map lock numbers to serial numbers
 * and back, and the lookups return empty strings until they are filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Text;

namespace RaldaZa.QD2013.Lock
{
	public partial class JjLock
	{
		/// <summary>
		/// Maps each key given to FillGenSsDict to its value. It is created in the static
		/// constructor and shared across the process, and FillGenSsDict only adds or overwrites
		/// entries, never clears them.
		/// </summary>
		private static IDictionary<string, string> noToSnMap;

		/// <summary>
		/// Reverse of noToSnMap, holding only pairs whose value is non-empty. When two keys share a
		/// value, the key written last wins.
		/// </summary>
		private static IDictionary<string, string> snToNoMap;

		/// <summary>
		/// Writes the value through DataContractJsonSerializer into a memory buffer and returns the
		/// buffer's bytes decoded as UTF-8 text.
		/// </summary>
		private static string SerializeToJson<T>(T value)
		{
			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
			string result = null;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				dataContractJsonSerializer.WriteObject(memoryStream, value);
				result = Encoding.UTF8.GetString(memoryStream.ToArray());
				memoryStream.Close();
			}
			return result;
		}

		/// <summary>
		/// Despite the object parameter, json must be a string because it is cast before being
		/// encoded. A null string throws in Encoding.UTF8.GetBytes, and text that is not valid JSON
		/// for T throws from ReadObject.
		/// </summary>
		private static T DeserializeFromJson<T>(object json)
		{
			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
			T result = default(T);
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes((string)json)))
			{
				result = (T)dataContractJsonSerializer.ReadObject(stream);
				stream.Close();
			}
			return result;
		}

		/// <summary>
		/// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so this is the test every
		/// dispatch below relies on.
		/// </summary>
		private static bool HasEightBytePointers()
		{
			return GetPointerSize() == 8;
		}

		/// <summary>
		/// Like every dispatching method below, this asks IsX64Process on each call instead of
		/// caching the answer, so the call goes to the lock class that matches the running process.
		/// </summary>
		public static bool CheckDogExist()
		{
			if (IsX64Process())
			{
				return JjLock64.CheckDogExist();
			}
			return JjLock32.CheckDogExist();
		}

		public static bool ExistName(string name)
		{
			if (IsX64Process())
			{
				return JjLock64.ExistName(name);
			}
			return JjLock32.ExistName(name);
		}

		public static bool ExistId(string mid)
		{
			if (IsX64Process())
			{
				return JjLock64.ExistId(mid);
			}
			return JjLock32.ExistId(mid);
		}

		public static bool SetLockNames(string aNames)
		{
			if (IsX64Process())
			{
				return JjLock64.SetLockNames(aNames);
			}
			return JjLock32.SetLockNames(aNames);
		}

		public static bool SetLockIds(string aIds)
		{
			if (IsX64Process())
			{
				return JjLock64.SetLockIds(aIds);
			}
			return JjLock32.SetLockIds(aIds);
		}

		public static void SetAliasIDFile(string filepath)
		{
			if (IsX64Process())
			{
				JjLock64.SetAliasIDFile(filepath);
			}
			else
			{
				JjLock32.SetAliasIDFile(filepath);
			}
		}

		public static bool UserLoginByLic(string filepath)
		{
			if (IsX64Process())
			{
				return JjLock64.UserLoginByLic(filepath);
			}
			return JjLock32.UserLoginByLic(filepath);
		}

		public static bool UserLoginByCode(string code)
		{
			if (IsX64Process())
			{
				return JjLock64.UserLoginByCode(code);
			}
			return JjLock32.UserLoginByCode(code);
		}

		public static bool UserLogin(string userName, string pwd)
		{
			if (IsX64Process())
			{
				return JjLock64.UserLogin(userName, pwd);
			}
			return JjLock32.UserLogin(userName, pwd);
		}

		public static bool UserLoginOut()
		{
			if (IsX64Process())
			{
				return JjLock64.UserLoginOut();
			}
			return JjLock32.UserLoginOut();
		}

		public static bool CheckCommandId(string id)
		{
			if (IsX64Process())
			{
				return CheckCommandId64(id);
			}
			return CheckCommandId32(id);
		}

		public static bool CheckId(string id)
		{
			if (IsX64Process())
			{
				return CheckId64(id);
			}
			return CheckId32(id);
		}

		public static bool CheckOpenId(string id)
		{
			if (IsX64Process())
			{
				return CheckOpenId64(id);
			}
			return CheckOpenId32(id);
		}

		public static bool CheckOIds(int aKind)
		{
			if (IsX64Process())
			{
				return CheckOIds64(aKind);
			}
			return CheckOIds32(aKind);
		}

		/// <summary>
		/// The helper returns object. The cast works for a string or null, and any other returned
		/// type throws InvalidCastException.
		/// </summary>
		public static string GetNotExistOpenNames()
		{
			if (IsX64Process())
			{
				return (string)GetNotExistOpenNames64();
			}
			return (string)GetNotExistOpenNames32();
		}

		public static string GetOpenedHostInfo()
		{
			if (IsX64Process())
			{
				return (string)GetOpenedHostInfo64();
			}
			return (string)GetOpenedHostInfo32();
		}

		public static string GetOpenedLockIds()
		{
			if (IsX64Process())
			{
				return (string)GetOpenedLockIds64();
			}
			return (string)GetOpenedLockIds32();
		}

		public static string GetLockIdByCurSoft()
		{
			if (IsX64Process())
			{
				return (string)GetLockIdByCurSoft64();
			}
			return (string)GetLockIdByCurSoft32();
		}

		public static string GetLockIdByNameOrIds(string nameOrIds)
		{
			if (IsX64Process())
			{
				return (string)GetLockIdByNameOrIds64(nameOrIds);
			}
			return (string)GetLockIdByNameOrIds32(nameOrIds);
		}

		public static string GetCurSoftExpireInfo(int leve)
		{
			if (IsX64Process())
			{
				return (string)GetCurSoftExpireInfo64(leve);
			}
			return (string)GetCurSoftExpireInfo32(leve);
		}

		public static bool ExistIdentInfo()
		{
			if (IsX64Process())
			{
				return JjLock64.ExistIdentInfo();
			}
			return JjLock32.ExistIdentInfo();
		}

		/// <summary>
		/// Returns the raw text that GetIdentInfos parses: base64 segments separated by ';' or ','.
		/// </summary>
		public static string GetIdentInfosAsBase()
		{
			if (IsX64Process())
			{
				return (string)GetIdentInfos64();
			}
			return (string)GetIdentInfos32();
		}

		public static string GetSsLocalLockNos()
		{
			if (IsX64Process())
			{
				return (string)GetSsLocalLockNos64();
			}
			return (string)GetSsLocalLockNos32();
		}

		public static string GetSsLocalLockSns()
		{
			if (IsX64Process())
			{
				return (string)GetSsLocalLockSns64();
			}
			return (string)GetSsLocalLockSns32();
		}

		public static string GetSsLocalLockNoAndSns()
		{
			if (IsX64Process())
			{
				return (string)GetSsLocalLockNoAndSns64();
			}
			return (string)GetSsLocalLockNoAndSns32();
		}

		/// <summary>
		/// Splits text into entries, then splits each entry at the first key/value separator into a
		/// trimmed key and a trimmed value. Empty or null text gives an empty dictionary.
		/// </summary>
		private static IDictionary<string, string> ParseKeyValues(object text, string keyValueSeparator = "=", params string[] separators)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			if (string.IsNullOrEmpty((string)text))
			{
				return dictionary;
			}
			// Falls back to the same key/value separator that GetSsLocalLocksNoAndSnsDict passes
			// explicitly.
			if (string.IsNullOrEmpty(keyValueSeparator))
			{
				keyValueSeparator = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(34890);
			}
			// When no entry separators are given, two defaults are used, one of which is the
			// separator GetSsLocalLocksNoAndSnsDict passes.
			if (separators == null || separators.Length < 1)
			{
				separators = new string[2]
				{
					sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816),
					sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(7720)
				};
			}
			string[] array = ((string)text).Split(separators, StringSplitOptions.RemoveEmptyEntries);
			// Text made only of separators splits into nothing and yields null here, unlike empty
			// text, which yields an empty dictionary. Callers must handle both.
			if (array == null || array.Length < 1)
			{
				return null;
			}
			string[] array2 = array;
			foreach (string entry in array2)
			{
				// With separator "=", the entry "k=v" has num 1 and length 3, so 1 < 2 holds and
				// it yields k → v. The entry "=v" has num 0 and "k=" has num 1 (not < 1), so both
				// are skipped, as is an entry with no separator.
				int num = entry.IndexOf(keyValueSeparator);
				if (num > 0 && num < entry.Length - 1)
				{
					string key = entry.Substring(0, num).Trim();
					// The value starts after the whole separator. If a key repeats, the later
					// entry overwrites the earlier one.
					dictionary[key] = entry.Substring(num + keyValueSeparator.Length).Trim();
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Returns null when the lock layer returns no text. Otherwise it parses the text with one
		/// entry separator; the result can still be null if the text holds only separators.
		/// </summary>
		public static IDictionary<string, string> GetSsLocalLocksNoAndSnsDict()
		{
			string ssLocalLockNoAndSns = GetSsLocalLockNoAndSns();
			if (string.IsNullOrEmpty(ssLocalLockNoAndSns))
			{
				return null;
			}
			return ParseKeyValues(ssLocalLockNoAndSns, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(34890), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816));
		}

		/// <summary>
		/// Reads the pairs from the lock layer itself. A null result leaves both maps as they were.
		/// </summary>
		public static void FillGenSsDict()
		{
			FillGenSsDict(GetSsLocalLocksNoAndSnsDict());
		}

		/// <summary>
		/// Entries with an empty key are ignored. An entry with an empty value still goes into
		/// noToSnMap but not into snToNoMap.
		/// </summary>
		public static void FillGenSsDict(IDictionary<string, string> dict)
		{
			if (dict != null)
			{
				foreach (KeyValuePair<string, string> item in dict)
				{
					if (!string.IsNullOrEmpty(item.Key))
					{
						noToSnMap[item.Key] = item.Value;
						if (!string.IsNullOrEmpty(item.Value))
						{
							snToNoMap[item.Value] = item.Key;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns string.Empty for an unknown number, including before any FillGenSsDict call. A
		/// null lockNo throws ArgumentNullException from the dictionary.
		/// </summary>
		public static string GetSsSnByNo(string lockNo)
		{
			string value;
			if (noToSnMap.TryGetValue(lockNo, out value))
			{
				return value;
			}
			return string.Empty;
		}

		public static string GetSsNoBySn(string sn)
		{
			string value;
			if (snToNoMap.TryGetValue(sn, out value))
			{
				return value;
			}
			return string.Empty;
		}

		public static string GetSsLockKvs(string key, string valueKey)
		{
			if (IsX64Process())
			{
				return (string)GetSsLockKvs64(key, valueKey);
			}
			return (string)GetSsLockKvs32(key, valueKey);
		}

		/// <summary>
		/// Returns null when the lock layer gives no text. Otherwise it returns a list, which is
		/// empty if no segment decodes to a record with a LockNo.
		/// </summary>
		public static IEnumerable<MyIdentInfo> GetIdentInfos()
		{
			string identInfosAsBase = GetIdentInfosAsBase();
			if (string.IsNullOrEmpty(identInfosAsBase))
			{
				return null;
			}
			List<MyIdentInfo> list = new List<MyIdentInfo>();
			// Split keeps empty segments. Each one decodes to an empty byte array, hence an empty
			// string, and is skipped below.
			foreach (string item in identInfosAsBase.Split(new char[2]
			{
				';',
				','
			}))
			{
				// A segment that is not valid base64 throws FormatException out of this method;
				// nothing here catches it.
				string @string = Encoding.UTF8.GetString(Convert.FromBase64String(item));
				if (!string.IsNullOrEmpty(@string))
				{
					MyIdentInfo myIdentInfo = DeserializeFromJson<MyIdentInfo>(@string);
					// Records without a LockNo are dropped, so every returned item has one.
					if (myIdentInfo != null && !string.IsNullOrEmpty(myIdentInfo.LockNo))
					{
						list.Add(myIdentInfo);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Builds a dictionary keyed by LockNo from GetIdentInfos. With isAddOther set, it also
		/// adds local lock numbers that have no record.
		/// </summary>
		public static Dictionary<string, MyIdentInfo> GetIdentInfosEx(bool isAddOther = false)
		{
			Dictionary<string, MyIdentInfo> dictionary = new Dictionary<string, MyIdentInfo>();
			IEnumerable<MyIdentInfo> identInfos = GetIdentInfos();
			if (identInfos != null && identInfos.Any())
			{
				foreach (MyIdentInfo item in identInfos)
				{
					// The first record for a LockNo is kept, and later duplicates are ignored.
					if (!string.IsNullOrEmpty(item.LockNo) && !dictionary.ContainsKey(item.LockNo))
					{
						dictionary.Add(item.LockNo, item);
					}
				}
			}
			if (isAddOther)
			{
				IDictionary<string, string> ssLocalLocksNoAndSnsDict = GetSsLocalLocksNoAndSnsDict();
				if (ssLocalLocksNoAndSnsDict != null)
				{
					// Side effect: refreshes the shared noToSnMap and snToNoMap from the same
					// pairs, so GetSsSnByNo and GetSsNoBySn work after this call.
					FillGenSsDict(ssLocalLocksNoAndSnsDict);
					{
						foreach (KeyValuePair<string, string> item2 in ssLocalLocksNoAndSnsDict)
						{
							if (!string.IsNullOrEmpty(item2.Key) && !dictionary.ContainsKey(item2.Key))
							{
								// A null value marks a lock number known locally but without an
								// ident record, so callers must null-check values.
								dictionary.Add(item2.Key, (MyIdentInfo)null);
							}
						}
						return dictionary;
					}
				}
			}
			return dictionary;
		}

		public static void ReInit()
		{
			if (!IsX64Process())
			{
				JjLock32.ReInit();
			}
			else
			{
				JjLock64.ReInit();
			}
		}

		/// <summary>
		/// Any exception from the lock layer is swallowed, so a failed update is silent to the
		/// caller.
		/// </summary>
		public static void CxUpdateIt()
		{
			try
			{
				if (IsX64Process())
				{
					JjLock64.CxUpdateIt();
				}
				else
				{
					JjLock32.CxUpdateIt();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The lock layer returns an int. Only 1 counts as true; any other value is false.
		/// </summary>
		public static bool ExistMainId()
		{
			if (IsX64Process())
			{
				return JjLock64.ExistMainId() == 1;
			}
			return JjLock32.ExistMainId() == 1;
		}

		/// <summary>
		/// Returns the lock layer's numeric code unchanged, and this code does not interpret it.
		/// </summary>
		public static uint CheckLicError(string mid)
		{
			if (IsX64Process())
			{
				return JjLock64.CheckLicError(mid);
			}
			return JjLock32.CheckLicError(mid);
		}

		public static uint CheckMainIdError()
		{
			if (IsX64Process())
			{
				return JjLock64.CheckMainIdError();
			}
			return JjLock32.CheckMainIdError();
		}

		public static void SetMainId(int mid)
		{
			if (IsX64Process())
			{
				JjLock64.SetMainId(mid);
			}
			JjLock32.SetMainId(mid);
		}

		public static int GetMainId()
		{
			if (IsX64Process())
			{
				return JjLock64.GetMainId();
			}
			return JjLock32.GetMainId();
		}

		/// <summary>
		/// Runs InitializeRuntime before passing the new instance on.
		/// </summary>
		public JjLock()
		{
			InitializeRuntime();
			JTpTLUB03KvtcWEaGjgJ(this);
		}

		/// <summary>
		/// InitializeRuntime runs before the maps are created. The maps must exist before any
		/// FillGenSsDict or lookup call, and this type initializer guarantees that.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static JjLock()
		{
			InitializeRuntime();
			noToSnMap = new Dictionary<string, string>();
			snToNoMap = new Dictionary<string, string>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPointerSize()
		{
			return IntPtr.Size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsX64Process()
		{
			return HasEightBytePointers();
		}

		/// <summary>
		/// The internal helpers from here take object arguments and cast them to string before
		/// calling the lock class, so a non-string argument throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckCommandId64(object id)
		{
			return JjLock64.CheckCommandId((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckCommandId32(object id)
		{
			return JjLock32.CheckCommandId((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckId64(object id)
		{
			return JjLock64.CheckId((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckId32(object id)
		{
			return JjLock32.CheckId((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckOpenId64(object id)
		{
			return JjLock64.CheckOpenId((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckOpenId32(object id)
		{
			return JjLock32.CheckOpenId((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckOIds64(int aKind)
		{
			return JjLock64.CheckOIds(aKind);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckOIds32(int aKind)
		{
			return JjLock32.CheckOIds(aKind);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNotExistOpenNames64()
		{
			return JjLock64.GetNotExistOpenNames();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNotExistOpenNames32()
		{
			return JjLock32.GetNotExistOpenNames();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOpenedHostInfo64()
		{
			return JjLock64.GetOpenedHostInfo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOpenedHostInfo32()
		{
			return JjLock32.GetOpenedHostInfo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOpenedLockIds64()
		{
			return JjLock64.GetOpenedLockIds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOpenedLockIds32()
		{
			return JjLock32.GetOpenedLockIds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLockIdByCurSoft64()
		{
			return JjLock64.GetLockIdByCurSoft();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLockIdByCurSoft32()
		{
			return JjLock32.GetLockIdByCurSoft();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLockIdByNameOrIds64(object nameOrIds)
		{
			return JjLock64.GetLockIdByNameOrIds((string)nameOrIds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLockIdByNameOrIds32(object nameOrIds)
		{
			return JjLock32.GetLockIdByNameOrIds((string)nameOrIds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurSoftExpireInfo64(int leve)
		{
			return JjLock64.GetCurSoftExpireInfo(leve);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurSoftExpireInfo32(int leve)
		{
			return JjLock32.GetCurSoftExpireInfo(leve);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIdentInfos64()
		{
			return JjLock64.GetIdentInfos();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIdentInfos32()
		{
			return JjLock32.GetIdentInfos();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLocalLockNos64()
		{
			return JjLock64.GetSsLocalLockNos();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLocalLockNos32()
		{
			return JjLock32.GetSsLocalLockNos();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLocalLockSns64()
		{
			return JjLock64.GetSsLocalLockSns();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLocalLockSns32()
		{
			return JjLock32.GetSsLocalLockSns();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLocalLockNoAndSns64()
		{
			return JjLock64.GetSsLocalLockNoAndSns();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLocalLockNoAndSns32()
		{
			return JjLock32.GetSsLocalLockNoAndSns();
		}

		/// <summary>
		/// Both key and valueKey are cast to string and passed on in the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLockKvs64(object key, object valueKey)
		{
			return JjLock64.GetSsLockKvs((string)key, (string)valueKey);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSsLockKvs32(object key, object valueKey)
		{
			return JjLock32.GetSsLockKvs((string)key, (string)valueKey);
		}

		/// <summary>
		/// Called first in both the instance and the static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
		}
	}
}
