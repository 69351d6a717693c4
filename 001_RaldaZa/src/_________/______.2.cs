/*
 * A modal dialog that asks for a scope and whether to add or replace. The caller runs Init to
 * preselect the scope button, shows the form, and after OK reads RangeOfUse and IsAddChecked.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace 工作特征和工作内容
{
	public partial class 特征右移窗体 : Form
	{
		public 特征右移窗体()
		{
			zo6DjTAnmmWKg0vSuA7E(this);
			InitializeComponent();
		}

		// 构造函数开头对基类构造的调用，无事可做
		static void zo6DjTAnmmWKg0vSuA7E(object o)
		{
		}

		public string RangeOfUse
		{
			get
			{
				// The buttons are tested in a fixed order, and the first checked one picks the
				// returned string.
				if (rb_CurQd.Checked)
				{
					return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250256);
				}
				if (rb_CurFx.Checked)
				{
					return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250280);
				}
				if (rb_CurDw.Checked)
				{
					return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239818);
				}
				if (rb_CurDx.Checked)
				{
					return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250268);
				}
				if (rb_Gc.Checked)
				{
					return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(546178);
				}
				return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31900);
			}
		}

		/// <summary>
		/// rbAdd and rbReplace share one panel, so false here means replace was chosen.
		/// </summary>
		public bool IsAddChecked
		{
			get
			{
				return rbAdd.Checked;
			}
		}

		public void Init(XmSelectionType xmSelectionType)
		{
			// A type that matches none of the five leaves every scope button unchecked, so
			// RangeOfUse returns its final fallback string.
			rb_CurQd.Checked = xmSelectionType == XmSelectionType.CurQd;
			rb_CurFx.Checked = xmSelectionType == XmSelectionType.CurFx;
			rb_CurDw.Checked = xmSelectionType == XmSelectionType.CurDw;
			rb_CurDx.Checked = xmSelectionType == XmSelectionType.CurDx;
			rb_Gc.Checked = xmSelectionType == XmSelectionType.Gc;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a form shown modally.
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
