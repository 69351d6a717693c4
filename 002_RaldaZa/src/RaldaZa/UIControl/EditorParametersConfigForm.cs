/*
 * A dialog for editing parameters one per line in a multiline text box. Setting EditorParameters
 * splits the string on commas into lines, and reading it joins the lines with the separator string
 * from Marsbs3Rmfa(2816). OK closes the dialog only when the text holds no such separator, and
 * Cancel closes it with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.UIControl
{
    public class EditorParametersConfigForm : Form
    {
        private IContainer components;
        private Panel panelContent;
        private Panel panelButtons;
        private Button btnCancel;
        private Button btnOk;
        private StatusStrip statusStrip;
        private TextBox txtParameters;
        private Label lblTip;

        public EditorParametersConfigForm()
        {
            InitializeComponent();
        }

        public string EditorParameters
        {
            get
            {
                // Leading empty lines are dropped because text stays empty until a line fills it,
                // but later empty lines are kept: lines "", "a", "", "b" give "a" + sep + "" + sep
                // + "b".
                string text = "";
                for (int i = 0; i < txtParameters.Lines.Count(); i++)
                {
                    if (text != "")
                    {
                        text = string.Concat(text, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816), txtParameters.Lines[i]);
                        continue;
                    }
                    text = txtParameters.Lines[i];
                }
                return text;
            }
            set
            {
                // Clearing first means a null or empty value leaves an empty box.
                txtParameters.Clear();
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                string[] array = value.Split(new char[] { ',' });
                for (int i = 0; i < array.Length; i++)
                {
                    string value2 = array[i];
                    // The first piece gets no newline, so the box has no blank first line, and
                    // empty pieces at the start add nothing.
                    if (txtParameters.Lines.Any())
                    {
                        txtParameters.AppendText(Environment.NewLine);
                    }
                    txtParameters.AppendText(value2);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A line holding the separator could not be told apart from a line break once the
            // lines are joined.
            if (txtParameters.Text.Contains(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816)))
            {
                SysUtils.ShowCxMsg(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148166), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2530));
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Escape triggers btnCancel through CancelButton, and btnOk sets DialogResult only in its
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            panelContent = new Panel();
            txtParameters = new TextBox();
            lblTip = new Label();
            panelButtons = new Panel();
            btnCancel = new Button();
            btnOk = new Button();
            statusStrip = new StatusStrip();
            panelContent.SuspendLayout();
            panelButtons.SuspendLayout();
            this.SuspendLayout();
            panelContent.Controls.Add(txtParameters);
            panelContent.Controls.Add(lblTip);
            panelContent.Dock = DockStyle.Fill;
            panelContent.Location = new Point(0, 0);
            panelContent.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1058);
            panelContent.Padding = new Padding(4);
            panelContent.Size = new Size(422, 268);
            panelContent.TabIndex = 0;
            txtParameters.Dock = DockStyle.Fill;
            txtParameters.Location = new Point(4, 16);
            txtParameters.Multiline = true;
            txtParameters.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148200);
            txtParameters.Size = new Size(414, 248);
            txtParameters.TabIndex = 1;
            lblTip.AutoSize = true;
            lblTip.Dock = DockStyle.Top;
            lblTip.Location = new Point(4, 4);
            lblTip.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(5014);
            lblTip.Size = new Size(173, 12);
            lblTip.TabIndex = 0;
            lblTip.Text = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148220);
            panelButtons.Controls.Add(btnCancel);
            panelButtons.Controls.Add(btnOk);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Location = new Point(0, 268);
            panelButtons.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(4460);
            panelButtons.Size = new Size(422, 32);
            panelButtons.TabIndex = 1;
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(336, 4);
            btnCancel.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1710);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1732);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.Location = new Point(256, 4);
            btnOk.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1172);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(6490);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            statusStrip.Location = new Point(0, 300);
            statusStrip.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148254);
            statusStrip.Size = new Size(422, 22);
            statusStrip.TabIndex = 2;
            statusStrip.Text = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148254);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = btnCancel;
            base.ClientSize = new Size(422, 322);
            this.Controls.Add(panelContent);
            this.Controls.Add(panelButtons);
            this.Controls.Add(statusStrip);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148282);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148338);
            panelContent.ResumeLayout(false);
            panelContent.PerformLayout();
            panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
