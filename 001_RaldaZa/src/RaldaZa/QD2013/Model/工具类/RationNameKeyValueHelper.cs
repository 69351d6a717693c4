/*
 * Maps ration names in both directions using two lazily built static dictionaries, both read from
 * one XML file in the current province's folder. Each lookup loads its dictionary on first use. A
 * load sets its flag only after a successful parse, so a missing or unreadable file is tried again
 * on the next call. Names not in a dictionary come back unchanged, while empty input or an
 * unloaded dictionary gives an empty string.
 */
using RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.工具类
{
	public class RationNameKeyValueHelper
	{
		/// <summary>
		/// Set only when LoadFullNames finishes parsing, and left false after a missing file or an
		/// exception.
		/// </summary>
		private static bool IsFullNamesLoaded { get; set; }

		private static bool IsShortNamesLoaded { get; set; }

		private static Dictionary<string, string> FullNames { get; set; }

		private static Dictionary<string, string> ShortNames { get; set; }

		/// <summary>
		/// Example: if the table maps "A" to "Alpha", "A" gives "Alpha", an unmapped "B" gives "B",
		/// and null gives "".
		/// </summary>
		public static string GetFullName(string lb)
		{
			if (string.IsNullOrEmpty(lb))
			{
				return "";
			}
			if (!IsFullNamesLoaded)
			{
				LoadFullNames();
			}
			if (!IsFullNamesLoaded || FullNames == null)
			{
				return "";
			}
			if (!FullNames.ContainsKey(lb))
			{
				return lb;
			}
			return FullNames[lb];
		}

		/// <summary>
		/// The output matches the input length when the table loads. Otherwise, or for null input,
		/// the result is an empty list.
		/// </summary>
		public static List<string> ConverterRationsShortToFull(List<string> shortRations)
		{
			List<string> list = new List<string>();
			if (shortRations != null)
			{
				if (!IsFullNamesLoaded)
				{
					LoadFullNames();
				}
				if (IsFullNamesLoaded && FullNames != null)
				{
					foreach (string shortRation in shortRations)
					{
						string fullName = GetFullName(shortRation);
						list.Add(fullName);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Requires the full-name table to load, then resolves each item through GetShortName,
		/// which loads the short-name table itself.
		/// </summary>
		public static List<string> ConverterRationsFullToShort(List<string> fullRations)
		{
			List<string> list = new List<string>();
			if (fullRations != null)
			{
				if (!IsFullNamesLoaded)
				{
					LoadFullNames();
				}
				if (IsFullNamesLoaded && FullNames != null)
				{
					foreach (string fullRation in fullRations)
					{
						string shortName = GetShortName(fullRation);
						list.Add(shortName);
					}
				}
			}
			return list;
		}

		public static string GetShortName(string fullName)
		{
			if (string.IsNullOrEmpty(fullName))
			{
				return "";
			}
			if (!IsShortNamesLoaded)
			{
				LoadShortNames();
			}
			if (!IsShortNamesLoaded || ShortNames == null)
			{
				return "";
			}
			if (!ShortNames.ContainsKey(fullName))
			{
				return fullName;
			}
			return ShortNames[fullName];
		}

		private static string GetDataFilePath()
		{
			return Path.Combine(QdPath.GetCurrentProvincePath(), global::HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237402));
		}

		private static XDocument LoadDocument(string path)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			// Skipping DTDs and clearing the resolver stops the reader from fetching external
			// declarations, and whitespace-only text nodes are dropped.
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			settings.IgnoreWhitespace = true;
			using (XmlReader reader = XmlReader.Create(path, settings))
			{
				return XDocument.Load(reader);
			}
		}

		private static void AddItems(Dictionary<string, string> dictionary, IEnumerable<XElement> elements)
		{
			if (dictionary != null && elements != null)
			{
				foreach (XElement element in elements)
				{
					string key = element.Attribute((XName)global::HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57658)).Value;
					string value = element.Attribute((XName)global::HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(10564)).Value;
					// On a duplicate key the first element wins. A missing attribute throws here,
					// and the loader's catch absorbs it.
					if (!dictionary.ContainsKey(key))
					{
						dictionary.Add(key, value);
					}
				}
			}
		}

		private static void LoadFullNames()
		{
			try
			{
				string path = GetDataFilePath();
				// The table is replaced before the existence check, so a missing file leaves it
				// empty with the flag still false.
				FullNames = new Dictionary<string, string>();
				if (!File.Exists(path))
				{
					return;
				}
				XDocument document = LoadDocument(path);
				if (document.Root == null)
				{
					return;
				}
				AddItems(FullNames, document.Root.Elements((XName)global::HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(10652)));
				// Reached only after every element is added, so any exception before this line
				// leaves the flag unset.
				IsFullNamesLoaded = true;
			}
			catch
			{
			}
		}

		private static void LoadShortNames()
		{
			try
			{
				string path = GetDataFilePath();
				ShortNames = new Dictionary<string, string>();
				if (!File.Exists(path))
				{
					return;
				}
				XDocument document = LoadDocument(path);
				if (document.Root == null)
				{
					return;
				}
				// Reads the same file as LoadFullNames but selects a different element name.
				AddItems(ShortNames, document.Root.Elements((XName)global::HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237426)));
				IsShortNamesLoaded = true;
			}
			catch
			{
			}
		}
	}
}
