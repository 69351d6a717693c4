/*
 * A user control for choosing a begin and an end period for the current period slot of a catalog,
 * then writing them into that catalog and its child catalogs. The constructor fills two drop-down
 * lists. It then loads any stored begin and end values and shows them. OkValue must be called
 * afterwards to read the lists, reject a reversed range and write the values back. The slot index
 * comes from AppSetting.CurPeriodNo and is shared by every read and write.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Forms
{
    public class SetPeriodControl : UserControl
    {
        /// <summary>
        /// Set once by the constructor; OkValue writes into this catalog's YG.Periods and, through
        /// ForChildGcCatalog, into each child catalog.
        /// </summary>
        private RaldaZa.QD2013.Model.GcCatalog _catalog;
        /// <summary>
        /// Both hold one-based period numbers as shown in the lists; 0 means no value has been set
        /// yet.
        /// </summary>
        private int _begin = 0;
        private int _end = 0;

        public int Begin
        {
            get { return _begin; }
            set { _begin = value; }
        }

        public int End
        {
            get { return _end; }
            set { _end = value; }
        }

        public SetPeriodControl(RaldaZa.QD2013.Model.GcCatalog activeCatalog)
        {
            this._catalog = activeCatalog;
            // Must run before the loop below, because cbxBegin and cbxEnd are only created inside
            // InitializeComponent.
            this.InitializeComponent();
            int index = 0;
            // Offers periods 1 through CurPeriodNo + 1 in both lists, so no later period can be
            // picked.
            for (index = 0; index < AppSetting.CurPeriodNo + 1; index++)
            {
                this.cbxBegin.Items.Add(index + 1);
                this.cbxEnd.Items.Add(index + 1);
            }
            // Periods stores zero-based period numbers while the lists show one-based ones, so +1
            // here and -1 on save; stored 2 shows as 3. The guard skips catalogs with no period at
            // index CurPeriodNo.
            if (activeCatalog.YG.Periods.Count >= (AppSetting.CurPeriodNo + 1))
            {
                this.Begin = activeCatalog.YG.Periods[AppSetting.CurPeriodNo].PeriodBegin + 1;
            }
            if (activeCatalog.YG.Periods.Count >= (AppSetting.CurPeriodNo + 1))
            {
                this.End = activeCatalog.YG.Periods[AppSetting.CurPeriodNo].PeriodEnd + 1;
            }
            // A zero means no stored period was read, so both default to the current period
            // (CurPeriodNo 4 gives 5).
            if (Begin == 0)
            {
                Begin = AppSetting.CurPeriodNo + 1;
            }
            if (End == 0)
            {
                End = AppSetting.CurPeriodNo + 1;
            }
            // OkValue parses these texts, so if the user changes nothing it reads back the values
            // loaded here.
            this.cbxBegin.Text = Begin.ToString();
            this.cbxEnd.Text = End.ToString();
        }

        /// <summary>
        /// Returns false only for a reversed range; it returns true even when neither text parsed
        /// and nothing was written. Example: begin "2" and end "5" store 1 and 4 and leave Begin 2,
        /// End 5.
        /// </summary>
        public bool OkValue()
        {
            int result = 0;
            int num2 = 0;
            bool flag = false;
            bool flag2 = false;
            // On a failed parse TryParse sets the out value to 0, which the range check below then
            // compares.
            flag = int.TryParse(this.cbxBegin.Text, out result);
            flag2 = int.TryParse(this.cbxEnd.Text, out num2);
            // Runs before the writes, so a reversed range leaves the catalog and its children
            // untouched. An unparsed field counts as 0.
            if (num2 < result)
            {
                return false;
            }
            // Begin and end are written separately, each only if its text parsed, and each goes to
            // every child whose Periods reaches CurPeriodNo.
            if (flag && (this._catalog.YG.Periods.Count >= (AppSetting.CurPeriodNo + 1)))
            {
                this._catalog.YG.Periods[AppSetting.CurPeriodNo].PeriodBegin = result - 1;
                this._catalog.ForChildGcCatalog(p =>
                {
                    if (p.YG.Periods.Count >= (AppSetting.CurPeriodNo + 1))
                    {
                        p.YG.Periods[AppSetting.CurPeriodNo].PeriodBegin = result - 1;
                    }
                });
            }
            if (flag2 && (this._catalog.YG.Periods.Count >= (AppSetting.CurPeriodNo + 1)))
            {
                this._catalog.YG.Periods[AppSetting.CurPeriodNo].PeriodEnd = num2 - 1;
                this._catalog.ForChildGcCatalog(p =>
                {
                    if (p.YG.Periods.Count >= (AppSetting.CurPeriodNo + 1))
                    {
                        p.YG.Periods[AppSetting.CurPeriodNo].PeriodEnd = num2 - 1;
                    }
                });
            }
            // Begin and End keep the one-based values as shown, not the stored zero-based ones.
            this.Begin = result;
            this.End = num2;
            return true;
        }

        /// <summary>
        /// Lets only digits and backspace through; every other key is swallowed.
        /// </summary>
        private void Combo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\b' is the character a backspace key press delivers, so deleting stays possible.
            if ((e.KeyChar != '\b') && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Follows the usual dispose pattern: components is only disposed on an explicit Dispose,
        /// not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two labels and two combo boxes in DropDownList style, and wires both combo
        /// boxes to Combo_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBegin = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.cbxBegin = new System.Windows.Forms.ComboBox();
            this.cbxEnd = new System.Windows.Forms.ComboBox();
            base.SuspendLayout();
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new System.Drawing.Point(21, 47);
            this.lblBegin.Name = "label1";
            this.lblBegin.Size = new System.Drawing.Size(53, 12);
            this.lblBegin.TabIndex = 0;
            this.lblBegin.Text = "起始期数";
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(152, 47);
            this.lblEnd.Name = "labelQZQS";
            this.lblEnd.Size = new System.Drawing.Size(53, 12);
            this.lblEnd.TabIndex = 1;
            this.lblEnd.Text = "截止期数";
            this.cbxBegin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBegin.FormattingEnabled = true;
            this.cbxBegin.Location = new System.Drawing.Point(80, 44);
            this.cbxBegin.Name = "cbx_qsqs";
            this.cbxBegin.Size = new System.Drawing.Size(66, 20);
            this.cbxBegin.TabIndex = 4;
            this.cbxBegin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Combo_KeyPress);
            this.cbxEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEnd.FormattingEnabled = true;
            this.cbxEnd.Location = new System.Drawing.Point(208, 44);
            this.cbxEnd.Name = "cbx_jzqs";
            this.cbxEnd.Size = new System.Drawing.Size(66, 20);
            this.cbxEnd.TabIndex = 5;
            this.cbxEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Combo_KeyPress);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.cbxEnd);
            base.Controls.Add(this.cbxBegin);
            base.Controls.Add(this.lblEnd);
            base.Controls.Add(this.lblBegin);
            base.Name = "SetPeriodControl";
            base.Size = new System.Drawing.Size(309, 121);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblBegin;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.ComboBox cbxBegin;
        private System.Windows.Forms.ComboBox cbxEnd;
    }
}
