/*
 * Builds file-dialog filter strings and extension lookups over one lazily loaded, cached list of
 * FileType entries, plus fixed dz save-type helpers. Every query filters that shared list; Init
 * loads it ahead of first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace RaldaZa.Framework.Common
{
	[CLSCompliant(false)]
	public static class FileTypeUtils
	{
		/// <summary>
		/// Stays null until the first GetExpansions call fills it.
		/// </summary>
		private static List<FileType> expansions;
		public static void Init()
		{
			FileTypeUtils.GetExpansions();
		}
		public static List<FileType> GetExpansions()
		{
			if (FileTypeUtils.expansions == null)
			{
				FileTypeUtils.expansions = Expansions<FileType>.GetExpansions(true, true, "QDDocument");
			}
			return FileTypeUtils.expansions;
		}
		public static IEnumerable<FileType> GetOpenDialogFileTypes()
		{
			return FileTypeUtils.GetExpansions().Where((FileType p) => p.SupportsLoading);
		}
		public static IEnumerable<FileType> GetFilesListTypes()
		{
			return FileTypeUtils.GetExpansions().Where((FileType p) => p.SupportsList);
		}
		public static string GetFilter(this IEnumerable<FileType> fileTypes, bool addAllFormat, bool addAllFile)
		{
			// An empty sequence returns an empty string, so neither flag adds an entry then.
			if (!fileTypes.Any<FileType>())
			{
				return "";
			}
			List<string> list = new List<string>();
			List<string> list2 = new List<string>();
			foreach (FileType current in fileTypes)
			{
				list.Add(current.ToString());
				list2.AddRange(current.Extensions);
			}
			if (addAllFormat)
			{
				// Joins every type's extensions with ';' and ends with an extra ';'; inserted
				// first, before the per-type entries.
				string item = string.Format("{0}|{1};", "全部支持的文件", string.Join(";", list2));
				list.Insert(0, item);
			}
			if (addAllFile)
			{
				list.Add("全部(*.*)|*.*");
			}
			return string.Join("|", list);
		}
		public static FileType GetMatchExtFileType(this IEnumerable<FileType> fileTypes, string ext)
		{
			// Ordinal, case-insensitive match; the first type in sequence order wins, and null
			// means no match.
			foreach (FileType current in fileTypes)
			{
				if (current.Extensions.Any((string p) => string.Compare(p, ext, StringComparison.OrdinalIgnoreCase) == 0))
				{
					return current;
				}
			}
			return null;
		}
		public static bool IsMatchExtFileType(this IEnumerable<FileType> fileTypes, string ext)
		{
			return fileTypes.GetMatchExtFileType(ext) != null;
		}
		public static string GetDzSaveTypes()
		{
			string[] array = new string[]
			{
				"*.dz9.6",
				"*.dz12",
				"*.dz3.5!",
				"*.dz4.6!",
				"*.dz9.6!",
				"*.dz10!",
				"*.dz7.8!"
			};
			string text = "";
			int num = 0;
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string arg = array2[i];
				// Builds index and pattern pairs, e.g. "0|*.dz9.6|1|*.dz12|"; the final '|' is
				// removed on return.
				text = string.Format(text + "{0}|{1}|", num, arg);
				num++;
			}
			return text.Remove(text.Length - 1);
		}
		/// <summary>
		/// Exact, case-sensitive matches only; any other name, including null, returns 0.
		/// </summary>
		public static int GetDzFilerIndex(string name)
		{
			if (name == "*.dz9.6")
			{
				return 1;
			}
			if (name == "*.dz12")
			{
				return 2;
			}
			if (name == "*.dz3.5!")
			{
				return 3;
			}
			if (name == "*.dz4.6!")
			{
				return 4;
			}
			if (name == "*.dz19")
			{
				return 5;
			}
			if (name == "*.dz7.8!")
			{
				return 7;
			}
			return 0;
		}
	}
}
