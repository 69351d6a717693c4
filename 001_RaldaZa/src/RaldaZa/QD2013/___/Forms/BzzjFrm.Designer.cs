using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
	public partial class BzzjFrm : global::System.Windows.Forms.Form
	{
		private void TreeList1_CustomNodeCellEdit(object sender, global::DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
		{
			string col;
			col = (string)e.Column.Tag;
			if (col == "(20100,19370)^(20100,19370)")
			{
				BzzjItem item = (BzzjItem)e.Node.Tag;
				GcCatalog catalog = item != null ? item.GcCatalog : null;
				if (catalog is Dwgc)
				{
					e.RepositoryItem = f3Nad4q5F2f;
				}
				else
				{
					e.RepositoryItem = TO3ad2alKO4;
				}
				return;
			}
			if (col == "!(32840,32220)!(32840,32220)F5P")
			{
				BzzjItem item = (BzzjItem)e.Node.Tag;
				GcCatalog catalog = item != null ? item.GcCatalog : null;
				if (catalog is Dwgc)
				{
					e.RepositoryItem = wu0adp8ULZn;
				}
				else
				{
					e.RepositoryItem = EjCadO5pD0j;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Pj5a0DK2leK != null)
			{
				Pj5a0DK2leK.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
