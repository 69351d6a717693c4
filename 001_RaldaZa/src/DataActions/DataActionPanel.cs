/*
 * A WinForms user control that shows a title label followed by Auto, Add and Replace radio buttons
 * in a flow panel. Callers read Kind to get the chosen data action, which is Auto until the user
 * picks another button, since Auto starts checked.
 */
namespace DataActions
{
    using RaldaZa.QD2013.QDCommon;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class DataActionPanel : UserControl
    {
        private IContainer components = null;
        private RadioButton radioAdd;
        private RadioButton radioReplace;
        private RadioButton radioAuto;
        private Label labelTitle;
        private FlowLayoutPanel flowLayoutPanel;

        public DataActionPanel() => this.InitializeComponent();

        /// <summary>
        /// Add is checked before Replace, and any other state, including none checked, falls
        /// through to Auto.
        /// </summary>
        public InvokeDataActionKind Kind => 
            (radioAdd.Checked ? InvokeDataActionKind.Add : (radioReplace.Checked ? InvokeDataActionKind.Repalce : InvokeDataActionKind.Auto));

        protected override void Dispose(bool a)
        {
            if (a && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(a);
        }

        private void InitializeComponent()
        {
            this.radioAdd = new RadioButton();
            this.radioReplace = new RadioButton();
            this.radioAuto = new RadioButton();
            this.labelTitle = new Label();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            this.radioAdd.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.radioAdd.AutoSize = true;
            this.radioAdd.Location = new Point(121, 3);
            this.radioAdd.Name = ResourceStrings.StringTable.GetString(339156);
            this.radioAdd.Size = new Size(47, 16);
            this.radioAdd.TabIndex = 3;
            this.radioAdd.Text = ResourceStrings.StringTable.GetString(261632);
            this.radioAdd.UseVisualStyleBackColor = true;

            this.radioReplace.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.radioReplace.AutoSize = true;
            this.radioReplace.Location = new Point(174, 3);
            this.radioReplace.Name = ResourceStrings.StringTable.GetString(339170);
            this.radioReplace.Size = new Size(47, 16);
            this.radioReplace.TabIndex = 2;
            this.radioReplace.Text = ResourceStrings.StringTable.GetString(326344);
            this.radioReplace.UseVisualStyleBackColor = true;

            this.radioAuto.AutoSize = true;
            this.radioAuto.Checked = true;
            this.radioAuto.Location = new Point(68, 3);
            this.radioAuto.Name = ResourceStrings.StringTable.GetString(339192);
            this.radioAuto.Size = new Size(47, 16);
            this.radioAuto.TabIndex = 4;
            this.radioAuto.TabStop = true;
            this.radioAuto.Text = ResourceStrings.StringTable.GetString(339208);
            this.radioAuto.UseVisualStyleBackColor = true;

            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = DockStyle.Left;
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Margin = new Padding(0);
            this.labelTitle.Name = ResourceStrings.StringTable.GetString(139584);
            this.labelTitle.Size = new Size(65, 22);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = ResourceStrings.StringTable.GetString(339216);
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;

            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.Controls.Add(this.labelTitle);
            this.flowLayoutPanel.Controls.Add(this.radioAuto);
            this.flowLayoutPanel.Controls.Add(this.radioAdd);
            this.flowLayoutPanel.Controls.Add(this.radioReplace);
            this.flowLayoutPanel.Dock = DockStyle.Fill;
            this.flowLayoutPanel.Location = new Point(0, 0);
            this.flowLayoutPanel.Name = ResourceStrings.StringTable.GetString(160356);
            this.flowLayoutPanel.Size = new Size(272, 23);
            this.flowLayoutPanel.TabIndex = 6;

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = ResourceStrings.StringTable.GetString(339230);
            this.Size = new Size(272, 23);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
