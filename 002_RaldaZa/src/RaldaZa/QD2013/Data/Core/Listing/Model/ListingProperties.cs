/*
 * Links one listing to one property record by holding two nullable IDs plus Idx and Notes, each a
 * plain pass-through property with no checks. Nothing here verifies that either ID refers to an
 * existing row, and [Serializable] lets the object be serialized by its fields.
 */
using System;

namespace RaldaZa.QD2013.Data.Core.Listing.Model
{
	/// <summary>
	/// 工程-设备属性--的实体类
	/// </summary>
	[Serializable]
	public class ListingProperties
	{
		
		/// <summary>
		/// All three int fields are nullable, so a link whose side is not set reads as null rather
		/// than 0.
		/// </summary>
		private int? ListingIDField;
		
		private int? PropertiesIDField;
		
		private int? IdxField;
		
		private string NotesField;
		
		
		#region Model

        /// <summary>
        /// 构造函数
        /// </summary>
		public ListingProperties()
		{
			
		}

        /// <summary>
        /// 工程ID
        /// </summary>
		public int? ListingID
		{
			set{ ListingIDField = value; }
			get{return ListingIDField;}
		}
		
        /// <summary>
        /// 设备属性ID
        /// </summary>
		public int? PropertiesID
		{
			set{ PropertiesIDField = value; }
			get{return PropertiesIDField;}
		}
		
        /// <summary>
        /// 
        /// </summary>
		public int? Idx
		{
			set{ IdxField = value; }
			get{return IdxField;}
		}
		
        /// <summary>
        /// 备注
        /// </summary>
		public string Notes
		{
			set{ NotesField = value; }
			get{return NotesField;}
		}
		
        #endregion

    }
}
