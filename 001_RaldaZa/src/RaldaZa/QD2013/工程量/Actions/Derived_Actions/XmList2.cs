/*
 * Serializable list of XmItem entries that also records an XmListType value, kept in a plain field
 * behind an unchecked get/set property.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{

	[Serializable]
	public partial class XmList2 : List<XmItem>
	{
		/// <summary>
		/// The constructor never sets this, so it holds its type's default value until the setter
		/// is called.
		/// </summary>
		private XmListType xmListType;
		public XmListType XmListType
		{
			get
			{
				return xmListType;
			}
			set
			{
				xmListType = value;
			}
		}
		
		/// <summary>
		/// The constructor passes this list to CallBaseConstructor.
		/// </summary>
		public XmList2()
		{
			CallBaseConstructor(this);
		}
	}
}
