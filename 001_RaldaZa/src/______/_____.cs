/*
 * A modal dialog that fetches price-package records (XQ_XXJ) from a remote service, lists them,
 * and lets the user pick one and enter a code. When the form is shown it loads a default list into
 * the first list-view group. The query button refills the second group with records for the region
 * text. Each list item keeps its record in Tag, which SelectedXxj reads back. MainToken must be
 * set before the form is shown, because an empty token makes both loads return empty lists.
 */
using RaldaZa.QD2013.QDCommon.Web;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace 材料汇总扩展
{
	public class 引用价格包 : Form
	{
		public 引用价格包()
		{
			this.InitializeComponent();
		}

		public string MainToken
		{
			get
			{
				return this.mainToken;
			}
			internal set
			{
				this.mainToken = value;
			}
		}

		public List<XQ_XXJ> FoundXxjs
		{
			get
			{
				return this.foundXxjs;
			}
			private set
			{
				this.foundXxjs = value;
			}
		}

		public List<XQ_XXJ> DefaultXxjs
		{
			get
			{
				return this.defaultXxjs;
			}
			private set
			{
				this.defaultXxjs = value;
			}
		}

		public string 订阅码
		{
			get
			{
				return this.codeTextBox.Text.Trim();
			}
		}

		/// <summary>
		/// Reads back the first selected item's record from its Tag, or returns null when nothing
		/// is selected. If several items are selected, only the first one counts.
		/// </summary>
		public XQ_XXJ SelectedXxj
		{
			get
			{
				if (this.packageListView.SelectedItems.Count > 0)
				{
					ListViewItem item = this.packageListView.SelectedItems[0];
					if (item != null)
					{
						return (XQ_XXJ)item.Tag;
					}
				}
				return null;
			}
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog. Each early return keeps the dialog open
		/// after its message box.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			if (this.packageListView.SelectedItems.Count == 0)
			{
				MessageBox.Show("");
				return;
			}
			if (this.订阅码 == "")
			{
				MessageBox.Show("");
				return;
			}
			base.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Sends a GET with the region text as PrjCode and deserializes the JSON body. Any
		/// exception during the request, the read or the parse is caught and returns the empty
		/// list, so callers can't tell a failure from no results.
		/// </summary>
		private List<XQ_XXJ> QueryXxjs(string token, string prhCode)
		{
			List<XQ_XXJ> list = new List<XQ_XXJ>();
			if (string.IsNullOrEmpty(token))
			{
				return list;
			}
			List<XQ_XXJ> result;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(string.Format("{0}/QDCP/ResourceRecord/XXJInfos?PrjCode={1}", XXJLoginedInfos.ObtainData_Address, prhCode));
				httpWebRequest.Method = "GET";
				httpWebRequest.Headers.Add("token", string.Format("'{0}'", this.MainToken));
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				string resJson = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
				httpWebResponse.Close();
				list = JsonHelperCommnon.Deserialize<List<XQ_XXJ>>(resJson);
				result = list;
			}
			catch
			{
				result = list;
			}
			return result;
		}

		private void QueryButton_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.regionComboBox.Text))
			{
				return;
			}
			// Walks backwards so that removing an item doesn't shift indices still to be visited.
			// Only items in group 1, the query results, are removed, so the defaults stay.
			for (int i = this.packageListView.Items.Count - 1; i >= 0; i--)
			{
				if (this.packageListView.Items[i].Group == this.packageListView.Groups[1])
				{
					this.packageListView.Items.Remove(this.packageListView.Items[i]);
				}
			}
			this.FoundXxjs = this.QueryXxjs(this.MainToken, this.regionComboBox.Text);
			foreach (XQ_XXJ item in this.FoundXxjs)
			{
				ListViewItem listItem = this.packageListView.Items.Add(item.name);
				listItem.Tag = item;
				listItem.Group = this.packageListView.Groups[1];
			}
		}

		/// <summary>
		/// Runs from Shown, so the request starts after the form is visible. Its items go to group
		/// 0.
		/// </summary>
		private void FillDefaultXxjs()
		{
			this.DefaultXxjs = this.GetDefaultXxjs(this.MainToken);
			foreach (XQ_XXJ item in this.DefaultXxjs)
			{
				ListViewItem listItem = this.packageListView.Items.Add(item.name);
				listItem.Tag = item;
				listItem.Group = this.packageListView.Groups[0];
			}
		}

		/// <summary>
		/// Same request as QueryXxjs but without PrjCode, with the same empty-list fallback.
		/// </summary>
		private List<XQ_XXJ> GetDefaultXxjs(string token)
		{
			List<XQ_XXJ> list = new List<XQ_XXJ>();
			if (string.IsNullOrEmpty(token))
			{
				return list;
			}
			List<XQ_XXJ> result;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(string.Format("{0}/QDCP/ResourceRecord/XXJInfos", XXJLoginedInfos.ObtainData_Address));
				httpWebRequest.Method = "GET";
				httpWebRequest.Headers.Add("token", string.Format("'{0}'", this.MainToken));
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				string resJson = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
				httpWebResponse.Close();
				list = JsonHelperCommnon.Deserialize<List<XQ_XXJ>>(resJson);
				result = list;
			}
			catch
			{
				result = list;
			}
			return result;
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			this.FillDefaultXxjs();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The group order fixes the indices that the handlers rely on: defaultGroup becomes
		/// Groups[0] and foundGroup becomes Groups[1].
		/// </summary>
		private void InitializeComponent()
		{
			ListViewGroup defaultGroup = new ListViewGroup("", HorizontalAlignment.Left);
			ListViewGroup foundGroup = new ListViewGroup("催b查询", HorizontalAlignment.Left);
			this.queryButton = new Button();
			this.codeLabel = new Label();
			this.codeTextBox = new TextBox();
			this.okButton = new Button();
			this.packageListView = new ListView();
			this.nameColumnHeader = new ColumnHeader();
			this.regionLabel = new Label();
			this.regionComboBox = new ComboBox();
			this.cancelButton = new Button();
			base.SuspendLayout();
			this.queryButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.queryButton.Location = new Point(276, 4);
			this.queryButton.Name = "WWUj、Bgr";
			this.queryButton.Size = new Size(75, 23);
			this.queryButton.TabIndex = 5;
			this.queryButton.Text = "催b查询";
			this.queryButton.UseVisualStyleBackColor = true;
			this.queryButton.Click += this.QueryButton_Click;
			this.codeLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.codeLabel.AutoSize = true;
			this.codeLabel.Location = new Point(12, 412);
			this.codeLabel.Name = "ZILpn0jUOD";
			this.codeLabel.Size = new Size(53, 12);
			this.codeLabel.TabIndex = 8;
			this.codeLabel.Text = "e`m：";
			this.codeTextBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.codeTextBox.Location = new Point(71, 409);
			this.codeTextBox.Name = "byxyKa8xH";
			this.codeTextBox.Size = new Size(280, 21);
			this.codeTextBox.TabIndex = 9;
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.Location = new Point(195, 441);
			this.okButton.Name = "b@\a}";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "@定(&O)";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += this.OkButton_Click;
			this.packageListView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.packageListView.Columns.AddRange(new ColumnHeader[]
			{
				this.nameColumnHeader
			});
			this.packageListView.FullRowSelect = true;
			defaultGroup.Header = "";
			defaultGroup.Name = "";
			foundGroup.Header = "催b查询";
			foundGroup.Name = "";
			this.packageListView.Groups.AddRange(new ListViewGroup[]
			{
				defaultGroup,
				foundGroup
			});
			this.packageListView.HideSelection = false;
			this.packageListView.Location = new Point(14, 33);
			this.packageListView.Name = "Kmmrj6VUx";
			this.packageListView.Size = new Size(337, 367);
			this.packageListView.TabIndex = 10;
			this.packageListView.UseCompatibleStateImageBehavior = false;
			this.packageListView.View = View.Details;
			this.nameColumnHeader.Text = "Dl名Q";
			this.nameColumnHeader.Width = 300;
			this.regionLabel.AutoSize = true;
			this.regionLabel.Location = new Point(12, 9);
			this.regionLabel.Name = "SV2Prgv1N";
			this.regionLabel.Size = new Size(65, 12);
			this.regionLabel.TabIndex = 3;
			this.regionLabel.Text = "l^~";
			this.regionComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.regionComboBox.FormattingEnabled = true;
			this.regionComboBox.Items.AddRange(new object[]
			{
				"江苏ml表",
				"SDt至2013"
			});
			this.regionComboBox.Location = new Point(83, 6);
			this.regionComboBox.Name = "UIRI72OE";
			this.regionComboBox.Size = new Size(187, 20);
			this.regionComboBox.TabIndex = 4;
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.Location = new Point(276, 441);
			this.cancelButton.Name = "xHuM8gWux";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "取消";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += this.CancelButton_Click;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(365, 476);
			base.Controls.Add(this.packageListView);
			base.Controls.Add(this.codeTextBox);
			base.Controls.Add(this.codeLabel);
			base.Controls.Add(this.queryButton);
			base.Controls.Add(this.regionComboBox);
			base.Controls.Add(this.regionLabel);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "OWi值包xZ";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "OWi值包xZ";
			base.Shown += this.Form_Shown;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private string mainToken;

		private List<XQ_XXJ> foundXxjs;

		private List<XQ_XXJ> defaultXxjs;

		private IContainer components;

		private Button okButton;

		private Button cancelButton;

		private Label regionLabel;

		private ComboBox regionComboBox;

		private Button queryButton;

		private Label codeLabel;

		private TextBox codeTextBox;

		private ListView packageListView;

		private ColumnHeader nameColumnHeader;
	}
}
