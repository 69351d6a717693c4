/*
 * Builds a group entry from an XML element by reading its Name, Caption and GroupId attributes
 * when they are present; the Gkxms list it holds starts empty and this constructor adds nothing to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon.Config.工程概况
{
	public class Gcgk_ZyItem
	{
		private List<Gcgk_Gkxm> gkxms;

		private string mc;

		private string caption;

		private int groupId;

		public List<Gcgk_Gkxm> Gkxms
		{
			get
			{
				return gkxms;
			}
			set
			{
				gkxms = value;
			}
		}

		public string Mc
		{
			get
			{
				return mc;
			}
			set
			{
				mc = value;
			}
		}

		public string Caption
		{
			get
			{
				return caption;
			}
			set
			{
				caption = value;
			}
		}

		public int GroupId
		{
			get
			{
				return groupId;
			}
			set
			{
				groupId = value;
			}
		}

		public Gcgk_ZyItem(XElement element)
		{
			try
			{
				// Assigned before anything that can throw, so the list is non-null even if parsing
				// fails.
				Gkxms = new List<Gcgk_Gkxm>();
				if (element != null)
				{
					if (element.Attribute("Name") != null)
					{
						Mc = (string)element.Attribute("Name");
					}
					if (element.Attribute("Caption") != null)
					{
						Caption = (string)element.Attribute("Caption");
					}
					if (element.Attribute("GroupId") != null)
					{
						// A non-integer GroupId throws and the empty catch swallows it, leaving
						// GroupId at 0 while Mc and Caption, already read, keep their values.
						GroupId = int.Parse((string)element.Attribute("GroupId"));
					}
				}
			}
			catch
			{
			}
		}
	}
}
