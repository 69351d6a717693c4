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
					e.RepositoryItem = repositoryItemCheckEdit1;
				}
				else
				{
					e.RepositoryItem = repositoryItemTextEdit2;
				}
				return;
			}
			if (col == "!(32840,32220)!(32840,32220)F5P")
			{
				BzzjItem item = (BzzjItem)e.Node.Tag;
				GcCatalog catalog = item != null ? item.GcCatalog : null;
				if (catalog is Dwgc)
				{
					e.RepositoryItem = repositoryItemCheckEdit2;
				}
				else
				{
					e.RepositoryItem = repositoryItemTextEdit3;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
