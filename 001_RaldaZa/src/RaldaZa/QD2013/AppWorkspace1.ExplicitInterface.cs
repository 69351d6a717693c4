using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Lock;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.Framework.UIBase;

namespace RaldaZa.QD2013
{
	public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
	{
		Form IAppWorkspace.FindForm()
		{
			return base.FindForm();
		}

		void IAppWorkspace.Invalidate()
		{
			base.Invalidate();
		}

		void IAppWorkspace.Invalidate(bool invalidateChildren)
		{
			base.Invalidate(invalidateChildren);
		}

		void IAppWorkspace.Close()
		{
			base.Close();
		}

		/// <summary>
		/// Warns that the transfer code changed, passes any open document to eventShowFunc, then
		/// always exits the process; an exception from either step is swallowed so the exit still
		/// runs.
		/// </summary>
		internal void CheckSerial()
		{
			try
			{
				MessageBox.Show("移用码已经更改，请使用换机功能重新注册", "移用码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				bool flag2 = this.ActiveDocumentWorkspace != null;
				if (flag2)
				{
					this.eventShowFunc(this.ActiveDocumentWorkspace);
				}
			}
			catch
			{
			}
			Environment.Exit(0);
		}

		private bool ShowButton(Category item)
		{
			return string.Equals(item.Name, this.GetCategoryName());
		}

		private void SetAction(List<BarItem> arr)
		{
			foreach (BarItem barItem in arr)
			{
				bool flag = barItem.Tag != null;
				if (flag)
				{
					barItem.ItemClick -= this.DoActionClick;
					barItem.ItemClick += this.DoActionClick;
				}
			}
		}

#if SECOND_COPY
		private void ShowVersion()
		{
			string text = this.GetCurrentVersion();
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			string text2 = this.GetNewestVersion();
			if (string.IsNullOrEmpty(text2))
			{
				return;
			}
			Version version = new Version(text);
			Version version2 = new Version(text2);
			bool flag = version2 > version;
			if (flag)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("版本号：" + version);
				stringBuilder.Append("\r\n\r\n 可以升级到 " + version2);
				stringBuilder.Append("！！！");
				// Invoke marshals the message box onto the form's UI thread and blocks until it is
				// closed.
				base.Invoke(new EventHandler(delegate(object _, EventArgs __)
				{
					MessageBox.Show(stringBuilder.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}));
			}
		}
#endif
	}
}
