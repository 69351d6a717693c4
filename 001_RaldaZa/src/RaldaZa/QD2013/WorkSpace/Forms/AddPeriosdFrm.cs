/*
 * Runs a dialog that appends one new period to a PeriosdTable. The constructor seeds both date
 * pickers from the table's last period, with the change handlers detached while it does so.
 * Afterwards each picker's handler keeps the start from falling after the end by restoring that
 * picker's last accepted value. Confirming builds a Periosd from the pickers, adds it to the table
 * and sets DialogResult to OK.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.验工.目录;
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class AddPeriosdFrm : Form
    {
        public AddPeriosdFrm(PeriosdTable periosdTable)
        {
            #region 构造方法

            // The table's last row is the period the new one follows, and its end date seeds both
            // pickers.
            this.periosd = periosdTable[periosdTable.Count - 1];

            this.InitializeComponent();

            this.periosdTable = periosdTable;

            try
            {
                // Handlers are detached so seeding the pickers does not run the validators; the
                // start is set before the end, so the order check could fail midway.
                this.dtpStartPeriosd.ValueChanged -= this.SelectDate;
                this.dtpEndPeriosd.ValueChanged -= this.dtpEndPeriosd_ValueChanged;
                // EndTime is read as year/month/day split on '/'. Any parse failure lands in the
                // empty catch and leaves the pickers at their defaults. For example, "2013/5/31"
                // gives a start of 2013-06-01 and an end of 2013-06-30, because AddMonths clamps
                // to the month's last day.
                System.DateTime lastEndTime = new System.DateTime(this.periosd.EndTime.Split('/')[0].ToInt(), this.periosd.EndTime.Split('/')[1].ToInt(), this.periosd.EndTime.Split('/')[2].ToInt());
                this.dtpStartPeriosd.Value = lastEndTime.AddDays(1);
                this.dtpEndPeriosd.Value = lastEndTime.AddMonths(1);
                // These last-accepted values are what the two handlers revert to.
                this.compareValueFrom = this.dtpStartPeriosd.Value;
                this.compareValueTo = this.dtpEndPeriosd.Value;
                this.lblPeriosdId.Text = (this.periosd.IndexInList() + 2).ToString();
            }
            catch (Exception)
            {
            }
            finally
            {
                this.dtpStartPeriosd.ValueChanged += this.SelectDate;
                this.dtpEndPeriosd.ValueChanged += this.dtpEndPeriosd_ValueChanged;
            }

            #endregion
        }

        private Periosd periosd;

        private System.DateTime compareValueFrom;

        private System.DateTime compareValueTo;

        private PeriosdTable periosdTable { get; }

        #region 控件事件
        private void SelectDate(object sender, EventArgs e)
        {
            TimeSpan ts = this.dtpEndPeriosd.Value - this.dtpStartPeriosd.Value;
            // Days truncates, so only a gap of a full day or more is rejected. Reassigning Value
            // below raises ValueChanged again and re-enters this handler with the restored value.
            if (ts.Days < 0)
            {
                MessageBox.Show(RaldaZa.QD2013.Resource.LanguageResource.NameFormate);
                this.dtpStartPeriosd.Value = this.compareValueFrom;
            }
            this.compareValueFrom = this.dtpStartPeriosd.Value;
        }

        private void dtpEndPeriosd_ValueChanged(object sender, EventArgs e)
        {
            TimeSpan ts = this.dtpEndPeriosd.Value - this.dtpStartPeriosd.Value;
            if (ts.Days < 0)
            {
                MessageBox.Show(RaldaZa.QD2013.Resource.LanguageResource.NameFormate);
                this.dtpEndPeriosd.Value = this.compareValueTo;
            }
            this.compareValueTo = this.dtpEndPeriosd.Value;
        }

        private void ForeSure_Click(object sender, EventArgs e)
        {
            Periosd newPeriosd = new Periosd();
            newPeriosd.PeriosdName = "第"+ (this.periosdTable.Count + 1).ToString() + "期次";
            // The dates are written in the current culture's short format, but the constructor
            // reads the last EndTime back as '/'-separated year/month/day.
            newPeriosd.StartTime = this.dtpStartPeriosd.Value.Date.ToShortDateString();
            newPeriosd.EndTime = this.dtpEndPeriosd.Value.Date.ToShortDateString();
            this.periosdTable.Add(newPeriosd);
            // Under ShowDialog, setting DialogResult closes the form, and the caller finds the
            // table already extended.
            this.DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is added to the table on this path.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion 控件事件
    }
}
