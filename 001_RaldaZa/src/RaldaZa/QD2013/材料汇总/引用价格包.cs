/*
 * Shows a dialog where the user picks or types a region name, queries a web service for that
 * region's price packages, and lists their names for selection. The caller must set MainToken
 * before the query button is used, show the form modally, and read SelectedXxj only after it
 * returns OK. Xxjs holds the last query result in the same order as the list box rows, which lets
 * SelectedXxj map a row index straight to a package.
 */
using RaldaZa.QD2013.QDCommon.Web;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总
{
    public class 引用价格包 : Form
    {
        private string mainToken;
        private List<XQ_XXJ> xxjs;
        private IContainer components;
        private ListBox listBoxDate;
        private Button buttonOK;
        private Button buttonCancel;
        private Label label1;
        private ComboBox comboBoxLocation;
        private Button buttonQuery;

        //登录令牌
        public string MainToken { get => mainToken; internal set => mainToken = value; }
        //信息价包
        public List<XQ_XXJ> Xxjs { get => xxjs; private set => xxjs = value; }
        //选中的信息价包
        public XQ_XXJ SelectedXxj => Xxjs[listBoxDate.SelectedIndex];

        /// <summary>
        /// 通过地区名称查询信息价包
        /// </summary>
        /// <param name="token">token</param>
        /// <param name="name">地区名称</param>
        /// <returns></returns>
        private List<XQ_XXJ> QueryXxjs(string token, string name)
        {
            // Returned unchanged when the token is empty or when any step of the request or
            // deserialization throws, so the caller gets an empty list rather than an exception.
            List<XQ_XXJ> result = new List<XQ_XXJ>();

            if (string.IsNullOrEmpty(token))
            {
                return result;
            }

            try
            {
                // Sends a GET with the region name as a query parameter and the MainToken property
                // as a bearer header, then reads the response body as JSON text.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}?name={1}", XXJLoginedInfos.ObtainData_Address, name));
                request.Method = "GET";
                request.Headers.Add("Authorization", string.Format("Bearer {0}", MainToken));

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result1 = new StreamReader(response.GetResponseStream()).ReadToEnd();
                response.Close();

                result = JsonHelperCommnon.Deserialize<List<XQ_XXJ>>(result1);

                return result;
            }
            catch
            {
                return result;
            }

        }

        public 引用价格包()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listBoxDate = new System.Windows.Forms.ListBox();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            comboBoxLocation = new System.Windows.Forms.ComboBox();
            buttonQuery = new System.Windows.Forms.Button();
            SuspendLayout();
            listBoxDate.FormattingEnabled = true;
            listBoxDate.ItemHeight = 12;
            listBoxDate.Location = new System.Drawing.Point(14, 33);
            listBoxDate.Name = "listBoxDate";
            listBoxDate.Size = new System.Drawing.Size(337, 340);
            listBoxDate.TabIndex = 0;
            buttonOK.Location = new System.Drawing.Point(104, 379);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "确定";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            buttonCancel.Location = new System.Drawing.Point(185, 379);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "取消";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(65, 12);
            label1.TabIndex = 3;
            label1.Text = "地区名称：";
            comboBoxLocation.FormattingEnabled = true;
            comboBoxLocation.Items.AddRange(new object[] { "建设工程文件网", "审计署服务器" });
            comboBoxLocation.Location = new Point(83, 6);
            comboBoxLocation.Name = "comboBoxLocation";
            comboBoxLocation.Size = new Size(187, 20);
            comboBoxLocation.TabIndex = 4;
            buttonQuery.Location = new Point(276, 4);
            buttonQuery.Name = "buttonQuery";
            buttonQuery.Size = new Size(75, 23);
            buttonQuery.TabIndex = 5;
            buttonQuery.Text = "查询";
            buttonQuery.UseVisualStyleBackColor = true;
            buttonQuery.Click += new System.EventHandler(buttonQuery_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(365, 411);
            Controls.Add(buttonQuery);
            Controls.Add(comboBoxLocation);
            Controls.Add(label1);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(listBoxDate);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "信息价包";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "信息价包";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 引用价格包页面-取消
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        ///  引用价格包页面-确定
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Without this check SelectedXxj would index Xxjs with -1 and throw.
            if (listBoxDate.SelectedIndex != -1)
            {
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("请选择一个引用依据");
            }
        }
        /// <summary>
        /// 引用价格包页面-查询
        /// </summary>
        private void buttonQuery_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(comboBoxLocation.Text))
            {
                // Cleared before the query so rows from a previous region never mix with the new
                // Xxjs list.
                listBoxDate.Items.Clear();
                Xxjs = QueryXxjs(MainToken, comboBoxLocation.Text);
                foreach (XQ_XXJ item in Xxjs)
                {
                    listBoxDate.Items.Add(item.name);
                }
                if (listBoxDate.Items.Count > 0)
                {
                    // Preselecting the first row lets OK be pressed right after a query that found
                    // packages.
                    listBoxDate.SelectedIndex = 0;
                }
            }
        }
    }
}
