using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.价格指数;

namespace RaldaZa.QD2013.WorkSpace.价格指数
{
    // Edits a copy of a unit project's price index table; the caller copies changes back on OK.
    public class PriceIndexForm : Form
    {
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false };

        public IDocumentWorkspace WorkSpace { get; set; }

        public PriceRatioTbl PriceRatioTbl { get; private set; }

        public PriceIndexForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            Width = 640;
            Height = 420;
            AddColumn("Mc", true);
            AddColumn("RgFbqZs", false);
            AddColumn("JxFbqZs", false);
            AddColumn("GlFbqZs", false);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var ok = new Button { DialogResult = DialogResult.OK, Text = "OK" };
            var cancel = new Button { DialogResult = DialogResult.Cancel, Text = "Cancel" };
            ok.Click += (s, e) => { grid.EndEdit(); PriceRatioTbl.Name = txtName.Text; };
            bar.Controls.Add(cancel);
            bar.Controls.Add(ok);
            Controls.Add(grid);
            Controls.Add(txtName);
            Controls.Add(bar);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddColumn(string field, bool readOnly)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = field, ReadOnly = readOnly });
        }

        public void LoadCatalog(Dwgc catalog)
        {
            PriceRatioTbl = new PriceRatioTbl { Items = new ElementList<PriceRatio>() };
            PriceRatioTbl.Assign(catalog.PriceRatioTbl);
            txtName.Text = PriceRatioTbl.Name;
            grid.DataSource = PriceRatioTbl.Items;
        }
    }
}
