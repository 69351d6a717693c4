/*
 * A Windows Forms dialog that shows two configuration items, a checkbox flag and a warning colour,
 * and writes each user change back through AppSetting.ConfigRw. Init must run after construction:
 * it matches incoming CfgItems by name, puts the stored value into the matching control, keeps the
 * item in the control's Tag and only then attaches the change handler. Each handler reads the item
 * back from Tag, and picks CfgType.Gc when the item's Group is "工程设置" and CfgType.User otherwise.
 * Numeric text-box and percent handlers follow the same Tag and scope pattern.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.WorkSpace.输入设置
{
	public class 清单最高限价设置窗体 : Form
	{
		private IContainer components;
		private GroupBox groupBox1;
		private CheckBox cB企业绩效评定幅度;
		private ColorEdit cEdit字体预警颜色;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public 清单最高限价设置窗体()
		{
			InitializeComponent();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(IEnumerable<CfgItem> cfgItem)
		{
			// Each item has its own try/catch, so a failure is logged and the remaining items
			// still load.
			foreach (CfgItem i in cfgItem)
			{
				try
				{
					double d;
					double.TryParse(i.Value, out d);

                    switch (i.Name)
                    {
                        case "企业绩效评定幅度":
                            bool b;
                            // A value that is not "True" or "False" parses to false, so the box
                            // starts unchecked.
                            bool.TryParse(i.Value, out b);
                            this.cB企业绩效评定幅度.Tag = i;
                            this.cB企业绩效评定幅度.Checked = b;
                            // The handler is attached after Checked is set, so loading the stored
                            // value does not write it straight back.
                            this.cB企业绩效评定幅度.CheckedChanged += CB超出限价计费_CheckedChanged;
                            break;

                        case "清单限价指示颜色":
                            this.cEdit字体预警颜色.Tag = i;
                            int color;
                            // The value is a signed ARGB integer, matching what
                            // ColorEdit_EditValueChanged saves; if it does not parse, the control
                            // keeps the designer's Color.Empty.
                            if (int.TryParse(i.Value, out color))
                                this.cEdit字体预警颜色.Color = Color.FromArgb(color);
                            this.cEdit字体预警颜色.EditValueChanged += ColorEdit_EditValueChanged;
                            break;

                        default:
                            break;
                    }
				}
				catch (Exception ex)
				{
					LogHelper.LogInfo(string.Format("清单最高限价设置窗体.Init：{0}", ex.Message));
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ColorEdit_EditValueChanged(object sender, EventArgs e)
		{
			string name, value;
			CfgType cfgType;

			cfgType = CfgType.User;
			if (((CfgItem)((ColorEdit)sender).Tag).Group == "工程设置")
				cfgType = CfgType.Gc;

			name = ((CfgItem)((ColorEdit)sender).Tag).Name;
            value = ((ColorEdit)sender).Color.ToArgb().ToString();

			// The temp value always goes to the User scope, while the persisted value goes to the
			// scope chosen from the item's Group.
			AppSetting.ConfigRw.SetTempValue(name, value, CfgType.User);
			AppSetting.ConfigRw.SetValue(name, value, cfgType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void CB超出限价计费_CheckedChanged(object sender, EventArgs e)
		{
			CfgType cfgType;

			cfgType = CfgType.User;
			if (((CfgItem)((CheckBox)sender).Tag).Group == "工程设置")
				cfgType = CfgType.Gc;

            AppSetting.ConfigRw.SetValue(((CfgItem)((CheckBox)sender).Tag).Name, ((CheckBox)sender).Checked.ToString(), cfgType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TextBox_Click(object sender, EventArgs e)
		{
			TextBox_FilterNumber(sender);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TextBox_KeyPress(object sender, KeyEventArgs e)
		{
			TextBox_FilterNumber(sender);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			TextBox_FilterNumber(sender);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TextBox_FilterNumber(object sender)
		{
			TextBox textBox = (TextBox)sender;

			// When the caret sits at the end of the text, it is moved one character left, keeping
			// it before the final character.
			if (textBox.SelectionStart == textBox.Text.Length)
			{
				textBox.SelectionStart = textBox.Text.Length - 1;
				if (textBox.SelectedText.Length > 0)
				{
					textBox.Select(textBox.SelectionStart - textBox.SelectedText.Length, textBox.SelectedText.Length - 1);
				}
			}

			// A selection that reaches the end of the text is shortened by one, so the last
			// character stays unselected.
			if (textBox.SelectionStart + textBox.SelectedText.Length == textBox.Text.Length)
			{
				textBox.Select(textBox.SelectionStart, textBox.SelectedText.Length - 1);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TextBoxPercent_Leave(object sender, EventArgs e)
		{
			string text;
			CfgType cfgType;
			double value;

			cfgType = CfgType.User;
			if (((CfgItem)((TextBox)sender).Tag).Group == "工程设置")
				cfgType = CfgType.Gc;

			text = ((TextBox)sender).Text.Trim();
			// Blank or whitespace-only input leaves the stored value unchanged.
			if (string.IsNullOrEmpty(text))
				return;

			value = 0;
			// A trailing '%' divides by 100. For example, "15%" becomes "15", then 0.15, and is
			// saved as "0.15"; "0.2" is saved as is. Unparseable text saves 0.
			if (text.Last() != '%')
			{
				double.TryParse(text, out value);
			}
			else
			{
				double.TryParse(StringExtension.RemoveLastChar(text), out value);
				value /= 100;
			}

			// Parsing uses the current culture, but saving uses the invariant culture, so the
			// stored string always has '.' as its decimal separator.
			AppSetting.ConfigRw.SetValue(((CfgItem)((TextBox)sender).Tag).Name, value.ToString(CultureInfo.InvariantCulture), cfgType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cEdit字体预警颜色 = new DevExpress.XtraEditors.ColorEdit();
            this.cB企业绩效评定幅度 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cEdit字体预警颜色.Properties)).BeginInit();
            base.SuspendLayout();

			this.groupBox1.Controls.Add(this.cEdit字体预警颜色);
			this.groupBox1.Controls.Add(this.cB企业绩效评定幅度);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(524, 124);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "清单最高限价";

			this.cEdit字体预警颜色.EditValue = System.Drawing.Color.Empty;
			this.cEdit字体预警颜色.Location = new System.Drawing.Point(227, 35);
			this.cEdit字体预警颜色.Name = "cEdit字体预警颜色";
			this.cEdit字体预警颜色.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.cEdit字体预警颜色.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cEdit字体预警颜色.Size = new System.Drawing.Size(56, 20);
			this.cEdit字体预警颜色.TabIndex = 1;
            
			this.cB企业绩效评定幅度.AutoSize = true;
			this.cB企业绩效评定幅度.Location = new System.Drawing.Point(12, 35);
			this.cB企业绩效评定幅度.Name = "cB企业绩效评定幅度";
			this.cB企业绩效评定幅度.Size = new System.Drawing.Size(192, 16);
			this.cB企业绩效评定幅度.TabIndex = 4;
			this.cB企业绩效评定幅度.Text = "企业绩效评定幅度";
			this.cB企业绩效评定幅度.UseVisualStyleBackColor = true;

			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(524, 401);
			base.Controls.Add(this.groupBox1);
			base.Name = "企业绩效评定幅度";
			this.Text = "清单最高限价设置";

			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cEdit字体预警颜色.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
