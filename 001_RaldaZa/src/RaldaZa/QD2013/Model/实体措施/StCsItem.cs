/*
 * Serializable Element subclass holding two strings, Group and Bh, settable freely; one
 * constructor passes an owner to the base, the other leaves it default.
 */
using System;

namespace RaldaZa.QD2013.Model.实体措施
{
	[Serializable()]
	public class StCsItem : Element
	{
		private string _Group;
		private string _Bh;


		public StCsItem()
        {
        }


		public StCsItem( object owner):base(owner )
		{
		}


		public string Group
		{
            get
            {
                return this._Group;
            }
            set
            {
                
                this._Group = value;   
            }
		}


		public string Bh
		{
            get
            {
                return this._Bh;
            }
            set
            {
                
                this._Bh = value;   
            }
		}


	}
}
