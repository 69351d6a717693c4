/*
 * Hosts any WinForms control as the body of a dialog with OK and Cancel buttons. The constructor
 * builds the layout, then places the given control through Content, which needs the panels to
 * exist already. Either button sets DialogResult, which closes a form shown with ShowDialog. The
 * window title is copied from the hosted control's Text. Enter and Escape map to OK and Cancel.
 */
using HwHp17KdMbb9H16exS3;

namespace RaldaZa.QD2013.材料汇总.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class DialogForm : Form
    {
        private EventHandler eventHandler1;
        private EventHandler eventHandler2;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Panel contentPanel;
        private FlowLayoutPanel buttonPanel;
        private Button btnCancel;
        private Button btnOk;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogForm(object content)
        {
            this.InitializeComponent();
            this.Content = content;
            this.btnCancel.Click += BtnCancel_Click;
            this.btnOk.Click += BtnOk_Click;
        }

        private void BtnOk_Click(object sender, EventArgs e) =>
            this.DialogResult = DialogResult.OK;

        private void BtnCancel_Click(object sender, EventArgs e) =>
            this.DialogResult = DialogResult.Cancel;

        public object Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Control control;

                // A null value or any non-Control value throws here, before the title or panel
                // change.
                if ((control = value as Control) == null)
                {
                    throw new Exception(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(489290));
                }
                this.Text = control.Text;
                this.contentPanel.SuspendLayout();
                // Clearing first keeps exactly one hosted control when Content is set again.
                this.contentPanel.Controls.Clear();
                control.Dock = DockStyle.Fill;
                this.contentPanel.Controls.Add(control);
                this.contentPanel.ResumeLayout();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is never created in InitializeComponent, so it can stay null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Client size 800x450 minus padding 10 on each side leaves 780x430 for the table. Its
        /// fixed 40-pixel button row leaves about 390 for the content row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.contentPanel = new Panel();
            this.buttonPanel = new FlowLayoutPanel();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.Controls.Add(this.contentPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(10, 10);
            this.tableLayoutPanel.Name = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57310);
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel.Size = new Size(780, 430);
            this.tableLayoutPanel.TabIndex = 0;
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(3, 3);
            this.contentPanel.Name = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57396);
            this.contentPanel.Size = new Size(774, 384);
            this.contentPanel.TabIndex = 0;
            this.buttonPanel.Controls.Add(this.btnCancel);
            this.buttonPanel.Controls.Add(this.btnOk);
            this.buttonPanel.Dock = DockStyle.Fill;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Location = new Point(3, 393);
            this.buttonPanel.Name = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(160356);
            this.buttonPanel.Size = new Size(774, 34);
            this.buttonPanel.TabIndex = 1;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(696, 3);
            this.btnCancel.Name = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139650);
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139672);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOk.Location = new Point(615, 3);
            this.btnOk.Name = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139680);
            this.btnOk.Size = new Size(75, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139694);
            this.btnOk.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(800, 450);
            base.Controls.Add(this.tableLayoutPanel);
            base.Name = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(489310);
            base.Padding = new Padding(10);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(489334);
            this.tableLayoutPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
