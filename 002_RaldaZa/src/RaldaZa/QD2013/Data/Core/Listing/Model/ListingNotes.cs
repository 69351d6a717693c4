/*
 * Holds one notes record as an integer ID and a text Nr, each a plain pass-through property over a
 * private field with no checks; [Serializable] lets the object be serialized by its fields.
 */
using System;

namespace RaldaZa.QD2013.Data.Core.Listing.Model
{
	/// <summary>
	/// 工程概况--的实体类
	/// </summary>
	[Serializable]
	public class ListingNotes
	{
		
		private int IdField;
		
		private string NrField;
		
		
		#region Model

        /// <summary>
        /// 构造函数
        /// </summary>
		public ListingNotes()
		{
			
		}

        /// <summary>
        /// ID
        /// </summary>
		public int ID
		{
			set{ IdField = value; }
			get{return IdField;}
		}

        /// <summary>
        /// 内容
        /// </summary>
        public string Nr
        {
            set { NrField = value; }
            get { return NrField; }
        }

        #endregion

    }
}
