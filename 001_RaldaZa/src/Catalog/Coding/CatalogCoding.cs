/*
 * Registered under a command name, this command shows the CatalogBmFrm dialog and, only when it
 * closes with OK, sets the shared static CatalogBmSetting.OnlyAllowedAutoBm from the chosen mode.
 * Cancelling leaves the flag as it was.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;
using RaldaZa.QD2013.WorkSpace.工程目录;

namespace Catalog.Coding
{
	[Cmd("目录编码")]
	class CatalogCoding: CatalogCommandBase
	{
		public CatalogCoding(CatalogViewHost host) : base(host)
		{
		}

		public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
		{
			CatalogBmFrm.CatalogBmfs fsfs;
			using(CatalogBmFrm cb = new CatalogBmFrm())
			{
			   if(cb.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			   {
			      fsfs = cb.Catalogfs;
			      // Handwork clears the flag while FsMix and FsPure both set it; any other value
			      // leaves it unchanged.
			      switch(fsfs)
			      {
			        case CatalogBmFrm.CatalogBmfs.Handwork:
			            CatalogBmSetting.OnlyAllowedAutoBm = false;
			        break;
			        case CatalogBmFrm.CatalogBmfs.FsMix:
			            CatalogBmSetting.OnlyAllowedAutoBm = true;
			        break;
			        case CatalogBmFrm.CatalogBmfs.FsPure:
			            CatalogBmSetting.OnlyAllowedAutoBm = true;
			        break;
			      }
			   }
			}
			return null;
		}

	}
}
