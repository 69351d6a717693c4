using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013.QdViewShare.Common
{
    /// <summary>计算式弹出框：列出计算结果中的变量，双击把变量代码插入计算式</summary>
    public class SysVarsPopForm : UserControl
    {
        private readonly ISysVarPopup owner;
        private readonly TextBox txtExp = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox cbUsual = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private ICalcedInfo calcedInfo;
        private object[] showFields = { "编号", "名称", "值" };

        public SysVarsPopForm(ISysVarPopup owner)
        {
            this.owner = owner;
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => owner.ExitWithCheck();
            cbUsual.SelectedIndexChanged += (s, e) => { if (cbUsual.SelectedItem != null) txtExp.Text = cbUsual.SelectedItem.ToString(); };
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                txtExp.SelectedText = (string)grid.Rows[e.RowIndex].Cells[0].Value;
                IsAlreadyExchange = true;
            };
            Controls.Add(grid);
            Controls.Add(cbUsual);
            Controls.Add(txtExp);
            Controls.Add(ok);
        }

        public FyItem Item { get; set; }
        public bool IsAlreadyExchange { get; set; }

        /// <summary>可选变量的来源</summary>
        public ICalcedInfo CalcedInfo
        {
            get { return calcedInfo; }
            set { calcedInfo = value; Fill(); }
        }

        /// <summary>列标题</summary>
        public object[] ShowFields
        {
            get { return showFields; }
            set { showFields = value; Fill(); }
        }

        public void SetControls(object[] fields) => ShowFields = fields;

        /// <summary>常用计算式</summary>
        public object[] UsuaJss
        {
            get { return cbUsual.Items.Cast<object>().ToArray(); }
            set { cbUsual.Items.Clear(); if (value != null) cbUsual.Items.AddRange(value); }
        }

        public string Expression
        {
            get { return txtExp.Text; }
            set { txtExp.Text = value; }
        }

        public override string Text
        {
            get { return Expression; }
            set { Expression = value; }
        }

        public object GetValue() => Expression;

        /// <summary>选中变量的名称；设置时定位到同名变量</summary>
        public string SelectedText
        {
            get { return CaptionString; }
            set
            {
                foreach (DataGridViewRow r in grid.Rows)
                    if ((string)r.Cells[1].Value == value)
                        grid.CurrentCell = r.Cells[0];
            }
        }

        public string CaptionString => grid.CurrentRow == null ? null : (string)grid.CurrentRow.Cells[1].Value;

        private void Fill()
        {
            grid.Columns.Clear();
            foreach (object f in showFields.Take(3))
                grid.Columns.Add(f.ToString(), f.ToString());
            while (grid.Columns.Count < 3)
                grid.Columns.Add("", "");
            if (calcedInfo == null) return;
            foreach (InfoItem i in calcedInfo.GetInfoItems())
                grid.Rows.Add(i.Code, i.Name, i.Value.ToString());
        }
    }
}
