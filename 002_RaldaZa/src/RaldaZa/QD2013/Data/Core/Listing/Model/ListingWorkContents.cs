/*
 * Links one listing to one work-content record through two nullable IDs plus Idx and Notes, each a
 * plain pass-through property with no checks. Nothing here verifies that either ID matches an
 * existing row, and [Serializable] lets the object be serialized by its fields.
 */
using System;

namespace RaldaZa.QD2013.Data.Core.Listing.Model
{
	/// <summary>
	/// 工程-工作内容关联信息--的实体类
	/// </summary>
	[Serializable]
	public class ListingWorkContents
	{
		
		/// <summary>
		/// Both link IDs and Idx are nullable, so an unset value reads as null rather than
		/// defaulting to 0.
		/// </summary>
		private int? ListingIDField;
		
		private int? WorkContentsIDField;
		
		private int? IdxField;
		
		private string NotesField;
		
		
		#region Model

        /// <summary>
        /// 构造函数
        /// </summary>
		public ListingWorkContents()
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
        /// 工作内容ID
        /// </summary>
		public int? WorkContentsID
		{
			set{ WorkContentsIDField = value; }
			get{return WorkContentsIDField;}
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
