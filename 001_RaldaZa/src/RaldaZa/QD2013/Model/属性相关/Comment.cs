/*
 * Serializable Element subclass storing a comment's text and author name as plain strings, with
 * only a parameterless constructor.
 */
using System;
namespace RaldaZa.QD2013.Model.属性相关
{
	[Serializable()]
	public class Comment : Element
	{
		private string _Text;
		private string _AuthorName;


		public Comment()
        {
        }

		public string Text
		{
            get
            {
                return this._Text;
            }
            set
            {
                
                this._Text = value;   
            }
		}


		public string AuthorName
		{
            get
            {
                return this._AuthorName;
            }
            set
            {
                
                this._AuthorName = value;   
            }
		}


	}
}
