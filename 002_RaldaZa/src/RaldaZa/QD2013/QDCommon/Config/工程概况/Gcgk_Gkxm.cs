/*
 * Builds one configuration entry from an XML element and picks which attributes to read by the
 * element's local name. One element kind yields Mc, Caption, GroupId, Bl, CanEdit, BjLx, XzFw and
 * a default value. The other kind yields Caption, GroupId and XxZy. A null element, or any other
 * name, leaves every field at its default. Gkxms starts empty and this constructor adds nothing to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon.Config.工程概况
{
	public class Gcgk_Gkxm
	{
		private List<Gcgk_Gkxm> gkxms;

		private string mc;

		private string bl;

		private bool canEdit;

		private string bjLx;

		private string caption;

		private int groupId;

		private string xxZy;

		private string xzFw;

		private string defVal;

		/// <summary>
		/// True only when the default-value attribute was present, so an attribute whose value is
		/// empty can be told apart from a missing one, where DefVal stays null.
		/// </summary>
		private bool existDefVal;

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

		public string Bl
		{
			get
			{
				return bl;
			}
			set
			{
				bl = value;
			}
		}

		public bool CanEdit
		{
			get
			{
				return canEdit;
			}
			set
			{
				canEdit = value;
			}
		}

		public string BjLx
		{
			get
			{
				return bjLx;
			}
			set
			{
				bjLx = value;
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

		public string XxZy
		{
			get
			{
				return xxZy;
			}
			set
			{
				xxZy = value;
			}
		}

		public string XzFw
		{
			get
			{
				return xzFw;
			}
			set
			{
				xzFw = value;
			}
		}

		public string DefVal
		{
			get
			{
				return defVal;
			}
			set
			{
				defVal = value;
			}
		}

		public bool ExistDefVal
		{
			get
			{
				return existDefVal;
			}
			set
			{
				existDefVal = value;
			}
		}

		public Gcgk_Gkxm(XElement element)
		{
			// Created before the try block, so the list is non-null even when reading the element
			// throws.
			Gkxms = new List<Gcgk_Gkxm>();
			DefVal = null;
			// The empty catch swallows parse failures with no error reported: if GroupId is not an
			// integer, fields read before it keep their values and every later one stays at its
			// default.
			try
			{
				if (element != null)
				{
					string localName = element.Name.LocalName;
					if (localName.Equals(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172218)))
					{
						if (element.Attribute("Name") != null)
						{
							Mc = element.Attribute("Name").Value;
						}
						if (element.Attribute("Caption") != null)
						{
							Caption = element.Attribute("Caption").Value;
						}
						if (element.Attribute("GroupId") != null)
						{
							GroupId = int.Parse(element.Attribute("GroupId").Value);
						}
						if (element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(157500)) != null)
						{
							Bl = element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(157500)).Value;
						}
						if (element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172230)) != null)
						{
							// bool.Parse accepts only "true" or "false", ignoring case and
							// surrounding whitespace, so a value such as "1" throws and ends
							// parsing before BjLx, XzFw and DefVal are read.
							CanEdit = bool.Parse(element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172230)).Value);
						}
						if (element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172248)) != null)
						{
							BjLx = element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172248)).Value;
						}
						if (element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172260)) != null)
						{
							XzFw = element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172260)).Value;
						}
						if (element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172272)) != null)
						{
							DefVal = element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172272)).Value;
							ExistDefVal = true;
						}
					}
					else if (localName.Equals(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172288)))
					{
						// This element kind reads no Name, so Mc stays null here, and Bl, CanEdit
						// and DefVal stay unset.
						if (element.Attribute("Caption") != null)
						{
							Caption = element.Attribute("Caption").Value;
						}
						if (element.Attribute("GroupId") != null)
						{
							GroupId = int.Parse(element.Attribute("GroupId").Value);
						}
						if (element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172304)) != null)
						{
							XxZy = element.Attribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172304)).Value;
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}
