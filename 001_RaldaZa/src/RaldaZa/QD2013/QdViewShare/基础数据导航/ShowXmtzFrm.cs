/*
 * Windows Forms modal dialog that loads the constructor's text into a multiline text box, copies
 * every edit into XmTzText, and ends with OK or Cancel through DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.基础数据导航
{
    /// <summary>
    /// Dialog for editing a feature description; the caller reads XmTzText after ShowDialog, and
    /// should use it only when the result is OK, since typing alone also updates it.
    /// </summary>
    public class ShowXmtzFrm : Form

    {
        /// <summary>
        /// Stays null if tz equals the text InitializeComponent already put in txtTz, because
        /// setting an unchanged Text fires no TextChanged; then only an edit or OK fills it.
        /// </summary>
        private string xmTzText;

        private IContainer components;

        private Panel panelBottom;

        private Button btnCancel;

        private Button btnOk;

        private TextBox txtTz;

        public string XmTzText
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
                return xmTzText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
                xmTzText = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowXmtzFrm(string tz)
		{
            InitializeComponent();
            // Runs after InitializeComponent so it replaces the designer's placeholder text; this
            // assignment fires TextChanged, so XmTzText starts equal to tz.
            txtTz.Text=tz;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtTz_TextChanged(object sender, EventArgs e)
		{
            // Keeps XmTzText in step with every edit, so it holds edited text even after Cancel.
            XmTzText = txtTz.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOk_Click(object sender, EventArgs e)
		{
            // Repeats the TextChanged copy so that OK also sets XmTzText in the case where no
            // change event ever fired.
            XmTzText=txtTz.Text;
            // Setting DialogResult closes a modal dialog and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
		{
            DialogResult = DialogResult.Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
		{
            // Nothing in this class assigns components, so this check keeps the call from failing;
            // base.Dispose releases the child controls.
            if (disposing && components != null)
			{
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handler is attached after Text is set, so the designer text fires nothing. txtTz is
        /// added before panelBottom so the panel docks first and the text box fills the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
		{
            panelBottom = new Panel();
            btnOk = new Button();
            btnCancel = new Button();
            txtTz = new TextBox();
            panelBottom.SuspendLayout();
            SuspendLayout();
            panelBottom.Controls.Add(btnCancel);
            panelBottom.Controls.Add(btnOk);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 170);
            panelBottom.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57396);
            panelBottom.Size = new Size(436, 30);
            panelBottom.TabIndex = 1;
            btnOk.Location = new Point(248, 4);
            btnOk.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(144174);
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139694);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            btnCancel.Location = new Point(343, 4);
            btnCancel.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281484);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139672);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            txtTz.Dock = DockStyle.Fill;
            txtTz.Location = new Point(0, 0);
            txtTz.Multiline = true;
            txtTz.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(352636);
            txtTz.ScrollBars = ScrollBars.Vertical;
            txtTz.Size = new Size(436, 170);
            txtTz.TabIndex = 2;
            txtTz.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358);
            txtTz.TextChanged += txtTz_TextChanged;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(436, 200);
            Controls.Add(txtTz);
            Controls.Add(panelBottom);
            Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(370380);
            StartPosition = FormStartPosition.CenterScreen;
            Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(370406);
            panelBottom.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

	}
}
