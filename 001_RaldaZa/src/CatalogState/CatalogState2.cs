/*
 * Keeps a GcCatalog and a bool flag behind plain get and set methods; the constructor only calls
 * an empty static helper, so both start as null and false.
 */
using System.Security.Cryptography;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace CatalogState
{
	internal partial class CatalogState2
	{
		private GcCatalog catalog;

		private bool flag;

		public GcCatalog GetCatalog()
		{
			return catalog;
		}

		public void SetCatalog(GcCatalog a)
		{
			catalog = a;
		}

		public bool GetFlag()
		{
			return flag;
		}

		public void SetFlag(bool a)
		{
			flag = a;
		}

		public CatalogState2()
		{
			gxds4Xm34jt8RutCQHIi(this);
		}

		// 构造函数开头对基类构造的调用，无事可做
		static void gxds4Xm34jt8RutCQHIi(object o)
		{
		}
	}
}
