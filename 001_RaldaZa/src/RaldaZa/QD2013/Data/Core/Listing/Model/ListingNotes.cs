/*
 * Serializable entity for one note: an integer ID plus its Nr string, both exposed through plain
 * get/set properties.
 */
using System;
namespace RaldaZa.QD2013.Data.Core.Listing.Model
{
	/// <summary>
	/// 实体类ListingNotes
	/// </summary>
	[Serializable]
	public class ListingNotes
	{
		public ListingNotes()
		{}
		#region Model
		private int _id;
		private string _nr;
		 
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Nr
		{
			set{ _nr=value;}
			get{return _nr;}
		}
		#endregion Model

	}
}
