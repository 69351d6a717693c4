using System.Drawing;
using System.Windows.Forms;

namespace 工作特征和工作内容
{
	public partial class 特征右移窗体
	{
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private RadioButton rb_Gc;
		private RadioButton rb_CurDx;
		private RadioButton rb_CurDw;
		private RadioButton rb_CurFx;
		private RadioButton rb_CurQd;
		private Panel panel1;
		private Label lbl_Hint;
		private Button btnCancel;
		private Button btnOK;
		private RadioButton rbAdd;
		private RadioButton rbReplace;
		private TextBox tb_Message;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.rb_Gc = new RadioButton();
			this.rb_CurDx = new RadioButton();
			this.rb_CurDw = new RadioButton();
			this.rb_CurFx = new RadioButton();
			this.rb_CurQd = new RadioButton();
			this.panel1 = new Panel();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.rbAdd = new RadioButton();
			this.rbReplace = new RadioButton();
			this.tb_Message = new TextBox();
			this.lbl_Hint = new Label();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.groupBox1.Controls.Add(this.rb_Gc);
			this.groupBox1.Controls.Add(this.rb_CurDx);
			this.groupBox1.Controls.Add(this.rb_CurDw);
			this.groupBox1.Controls.Add(this.rb_CurFx);
			this.groupBox1.Controls.Add(this.rb_CurQd);
			this.groupBox1.Location = new Point(3, 3);
			this.groupBox1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(318984);
			this.groupBox1.Size = new Size(113, 241);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(313824);
			this.rb_Gc.AutoSize = true;
			this.rb_Gc.Location = new Point(10, 201);
			this.rb_Gc.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571636);
			this.rb_Gc.Size = new Size(59, 16);
			this.rb_Gc.TabIndex = 4;
			this.rb_Gc.TabStop = true;
			this.rb_Gc.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(326902);
			this.rb_Gc.UseVisualStyleBackColor = true;
			this.rb_CurDx.AutoSize = true;
			this.rb_CurDx.Location = new Point(10, 160);
			this.rb_CurDx.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571650);
			this.rb_CurDx.Size = new Size(71, 16);
			this.rb_CurDx.TabIndex = 3;
			this.rb_CurDx.TabStop = true;
			this.rb_CurDx.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440);
			this.rb_CurDx.UseVisualStyleBackColor = true;
			this.rb_CurDw.AutoSize = true;
			this.rb_CurDw.Location = new Point(10, 115);
			this.rb_CurDw.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571666);
			this.rb_CurDw.Size = new Size(71, 16);
			this.rb_CurDw.TabIndex = 2;
			this.rb_CurDw.TabStop = true;
			this.rb_CurDw.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688);
			this.rb_CurDw.UseVisualStyleBackColor = true;
			this.rb_CurFx.AutoSize = true;
			this.rb_CurFx.Location = new Point(10, 72);
			this.rb_CurFx.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571682);
			this.rb_CurFx.Size = new Size(71, 16);
			this.rb_CurFx.TabIndex = 1;
			this.rb_CurFx.TabStop = true;
			this.rb_CurFx.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173590);
			this.rb_CurFx.UseVisualStyleBackColor = true;
			this.rb_CurQd.AutoSize = true;
			this.rb_CurQd.Location = new Point(10, 31);
			this.rb_CurQd.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571698);
			this.rb_CurQd.Size = new Size(71, 16);
			this.rb_CurQd.TabIndex = 0;
			this.rb_CurQd.TabStop = true;
			this.rb_CurQd.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571716);
			this.rb_CurQd.UseVisualStyleBackColor = true;
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.rbAdd);
			this.panel1.Controls.Add(this.rbReplace);
			this.panel1.Controls.Add(this.tb_Message);
			this.panel1.Controls.Add(this.lbl_Hint);
			this.panel1.Location = new Point(122, 3);
			this.panel1.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57396);
			this.panel1.Size = new Size(345, 236);
			this.panel1.TabIndex = 2;
			this.btnCancel.Location = new Point(200, 194);
			this.btnCancel.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139650);
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139672);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOK.Location = new Point(50, 194);
			this.btnOK.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(421712);
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139694);
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.rbAdd.AutoSize = true;
			this.rbAdd.Checked = true;
			this.rbAdd.Location = new Point(200, 115);
			this.rbAdd.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339156);
			this.rbAdd.Size = new Size(47, 16);
			this.rbAdd.TabIndex = 3;
			this.rbAdd.TabStop = true;
			this.rbAdd.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(261632);
			this.rbAdd.UseVisualStyleBackColor = true;
			this.rbReplace.AutoSize = true;
			this.rbReplace.Location = new Point(78, 115);
			this.rbReplace.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571728);
			this.rbReplace.Size = new Size(47, 16);
			this.rbReplace.TabIndex = 2;
			this.rbReplace.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(326344);
			this.rbReplace.UseVisualStyleBackColor = true;
			this.tb_Message.Location = new Point(19, 31);
			this.tb_Message.Multiline = true;
			this.tb_Message.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322410);
			this.tb_Message.Size = new Size(302, 57);
			this.tb_Message.TabIndex = 1;
			this.tb_Message.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571750);
			this.lbl_Hint.AutoSize = true;
			this.lbl_Hint.Location = new Point(17, 10);
			this.lbl_Hint.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139584);
			this.lbl_Hint.Size = new Size(59, 12);
			this.lbl_Hint.TabIndex = 0;
			this.lbl_Hint.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571918);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(468, 246);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571932);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(571948);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
