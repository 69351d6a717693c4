/*
 * Loads filter items from an XML file into shared static state: Load parses the file,
 * LoadFilterItems builds each root-level FilterItem with its Report children, and callers then
 * read ReportFilterItems and FileName.
 */
namespace RaldaZa.QD2013.Report.FastReport1
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml.Linq;





	public class ReportFilterItemHelper
	{
		public static string FileName
		{
			get;
			set;
		}

		public static List<ReportFilterItem> ReportFilterItems
		{
			get;
			set;
		}

		public static void Load(string filename)
		{
			if (!File.Exists(filename))
			{
				return;
			}
			try
			{
				// The list is replaced before parsing, so a failed load leaves an empty or partial
				// list while FileName keeps its old value.
				ReportFilterItems = new List<ReportFilterItem>();
				XDocument doc = XDocument.Load(filename);
				LoadFilterItems(doc.Root, ReportFilterItems);
				FileName = filename;
			}
			catch
			{
			}
		}

		private static void LoadFilterItems(object parentElement, List<ReportFilterItem> filterItems)
		{
			if (parentElement == null)
			{
				throw new ArgumentNullException("parentElement");
			}
			if (filterItems == null)
			{
				throw new ArgumentNullException("filterItems");
			}
			// Only direct FilterItem children are read, not deeper descendants.
			foreach (XElement element in ((XContainer)parentElement).Elements("FilterItem"))
			{
				ReportFilterItem reportFilterItem = new ReportFilterItem(element);
				filterItems.Add(reportFilterItem);
				foreach (XElement element2 in element.Elements("Report"))
				{
					Report item = new Report(element2);
					reportFilterItem.Reports.Add(item);
				}
			}
		}
	}
}
