/*
 * Keeps a list of entries in XXJData and in the cboFilter drop-down, side by side and aligned by
 * index. For the selected entry it shows a category tree in tvMain and a material list in tlMain,
 * both fetched from the service at IpHelper.HOST using the logged-in token. Selecting a tree node
 * or querying with an empty filter calls addNode. addNode sends the node's Tag and the entry's id
 * in a GET request and passes the deserialized materials to Loadtree. Adding or deleting an entry
 * calls the service first, then updates XXJData and cboFilter together. Online work runs only when
 * IpHelper.IsOnline is set and IpHelper.Mode is "XXML"; otherwise querying falls back to InitData.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Web;
using RaldaZa.UIControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace 材料汇总扩展
{
    public partial class ClHzFrm : BaseClhzExpansionView, IBaseClhzFormExpansion
    {
        #region 添加

        /// <summary>
        /// Loads the materials of one category node for the entry selected in cboFilter. Nothing
        /// happens without a node or without a selected entry.
        /// </summary>
        private void addNode(TreeNode node)
        {
            string id = "";
            string mlId = "";
            XQ_XXJ obj;
            if (node == null)
            {
                return;
            }
            if (cboFilter.SelectedIndex == -1)
                return;

            // The Tag was set to the category id by LoadML or AddXXJ, so it is read back as a
            // string here.
            mlId = (string)node.Tag;
            id = "";
            // XXJData and cboFilter.Items share indexes, so the combo's selected index picks the
            // matching entry.
            obj = XXJData[cboFilter.SelectedIndex];
            if (obj != null)
            {
                id = obj.id;
            }
            Loadtree(JsonHelperCommnon.Deserialize<List<XQ_XXJ_CL>>(JosnStr(XXJLoginedInfos.Xxj_Token, id, mlId)));
        }


        /// <summary>
        /// Replaces the whole material list with the given items. The grid is cleared first, so
        /// results never pile up across selections.
        /// </summary>
        private void Loadtree(List<XQ_XXJ_CL> infoXxj)
        {
            try
            {
                tlMain.BeginUnboundLoad();
                tlMain.ClearNodes();
                #region 设置TreeList树节点
                foreach (XQ_XXJ_CL m in infoXxj)
                {
                    //树行节点
                    XXJMaterialData trl = new XXJMaterialData();
                    trl.BH = m.bh;
                    trl.MC = m.mc;
                    trl.GG = m.gg;
                    trl.DW = m.dw;
                    trl.SQDJ = m.sqdj;
                    trl.SHDJ = m.shdj;
                    tlMain.AppendObject(null, trl);
                }
                #endregion
            }
            finally
            {
                // Ending the load in finally keeps the grid out of its batch-load state even if
                // reading an item throws.
                tlMain.EndUnboundLoad();
            }

        }


        /// <summary>
        /// Returns the raw response body of the category material request, or an empty string when
        /// the token, id or category code is empty. For example, id "5" and mlId "A01" produce the
        /// address HOST + "XQBills/XXJ_ML?id=5&amp;&amp;CODE=A01", with the token sent in the
        /// "token" header.
        /// </summary>
        private string JosnStr(string token, string id, string mlId)
        {
            if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(mlId))
            {
                return "";
            }

            var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}XQBills/XXJ_ML?id={1}&&CODE={2}", IpHelper.HOST, id, mlId));
            request.Method = "GET";
            request.Headers.Add("token", token);
            var httpResponse = (HttpWebResponse)request.GetResponse();
            return new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
        }

        /// <summary>
        /// Rebuilds the category tree from a top-level list and also clears the material list, so
        /// stale materials never remain under a new tree. A null list leaves both views empty.
        /// </summary>
        private void LoadML(List<XQ_XXJ_ML> mlList)
        {
            tvMain.BeginUpdate();
            try
            {
                tvMain.Nodes.Clear();
                tlMain.ClearNodes();
                if (mlList == null)
                {
                    return;
                }
                foreach (XQ_XXJ_ML ml in mlList)
                {
                    TreeNode mlNode = tvMain.Nodes.Add(ml.mc);
                    mlNode.Tag = ml.id;
                    // Each top-level node gets its whole subtree through the recursive AddXXJ.
                    AddXXJ(mlNode, ml.children);
                }
                if (tvMain.Nodes.Count > 0)
                {
                    // The first category is selected after every non-empty load.
                    tvMain.SelectedNode = tvMain.Nodes[0];
                }
            }
            finally
            {
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// 添加小项节点
        /// </summary>
        /// <param name="listNode"></param>
        /// <param name="children"></param>
        private void AddXXJ(TreeNode listNode, List<XQ_XXJ_ML> children)
        {
            // Recursion stops at a null node or a null child list. Each child keeps its id in Tag
            // so addNode can request its materials later.
            if (listNode == null)
            {
                return;
            }
            if (children == null)
            {
                return;
            }
            foreach (XQ_XXJ_ML ml in children)
            {
                //显示小项节点
                TreeNode xxjNode = listNode.Nodes.Add(ml.mc);
                xxjNode.Tag = ml.id;
                AddXXJ(xxjNode, ml.children);
            }
        }

        #endregion


        #region 右键菜单功能

        /// <summary>
        /// Backed by the field qEPnr5srOBV. Every add or remove must touch cboFilter.Items at the
        /// same index, or selections will point at the wrong entry.
        /// </summary>
        private List<RaldaZa.QD2013.QDCommon.Web.XQ_XXJ> XXJData
        {
            get { return this.qEPnr5srOBV; }
            set { this.qEPnr5srOBV = value; }
        }
        /// <summary>
        /// Opens the 引用价格包 dialog with the current token and registers the chosen entry unless an
        /// entry with the same id is already listed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            引用价格包 param = null;
            XQ_XXJ obj;
            byte[] bte;

            param = new 引用价格包();
            param.MainToken = XXJLoginedInfos.Xxj_Token;
            param.ShowDialog();

            if (param.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                obj = param.SelectedXxj;
                #region 判断如果类别中存在则不添加
                if (Isexist(obj))
                {
                    return;
                }
                #endregion
                // The dialog's 订阅码 is sent as the UTF-8 POST body. ContentLength is set from this
                // byte count before the body is written.
                bte = Encoding.UTF8.GetBytes(param.订阅码);
                var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}XQ_XXJ/{1}", IpHelper.HOST, obj.id));
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Headers.Add("token", XXJLoginedInfos.Xxj_Token);
                request.ContentLength = bte.Length;
                Stream sww = ((System.IO.Stream)(request.GetRequestStream()));
                sww.Write(bte, 0, bte.Length);
                sww.Flush();
                // A response body of exactly "OK" ends the handler here. Any other body goes on to
                // add the entry locally.
                if (new StreamReader(((System.IO.Stream)(((System.Net.HttpWebResponse)(request.GetResponse())).GetResponseStream()))).ReadToEnd() == "OK")
                {
                    return;
                }
                //添加
                addClass(obj);
            }
        }

        /// <summary>
        /// Appends to the list and to the combo in the same order, which keeps their indexes
        /// aligned.
        /// </summary>
        private void addClass(XQ_XXJ obj)
        {
            if (obj == null)
            {
                return;
            }
            this.XXJData.Add(obj);
            this.cboFilter.Items.Add(obj.name);
        }

        /// <summary>
        /// Entries are matched by id only. Two entries with different names but the same id count
        /// as the same entry.
        /// </summary>
        private bool Isexist(XQ_XXJ obj)
        {
            foreach (XQ_XXJ i in XXJData)
            {
                if (i.id == obj.id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the selected entry. Entries marked IsSystem are refused, and the user must
        /// confirm before the DELETE request is sent.
        /// </summary>
        private void delNode(object sender, EventArgs e)
        {
            XQ_XXJ obj;
            if (cboFilter.SelectedIndex == -1)
                return;
            else
                obj = XXJData[cboFilter.SelectedIndex];

            if (obj.IsSystem)
            {
                MessageBox.Show("该项不能删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("确定删除" + obj.name + "?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}XQ_XXJ/{1}", IpHelper.HOST, obj.id));
            request.Method = "DELETE";
            request.ContentType = "application/json";
            request.ContentLength = 0L;
            request.Headers.Add("token", XXJLoginedInfos.Xxj_Token);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            StreamReader objReader = new StreamReader(response.GetResponseStream());
            objReader.ReadToEnd();
            // The local list, combo item and both views are changed only after the service answers
            // 200 OK.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                //删除
                XXJData.RemoveAt(cboFilter.SelectedIndex);
                //重新加载下拉
                cboFilter.Items.RemoveAt(cboFilter.SelectedIndex);
                //清空tlMain内容
                tlMain.ClearNodes();
                tvMain.Nodes.Clear();
            }
        }


        #endregion



        #region 树

        public void InitData(string sBHScope = null, string filter = null, string AreasScope = null, List<XXJMaterialData> infoXxj = null)
        {

        }


        /// <summary>检测树节点被点击事件
        /// 
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Materials are fetched on selection only in online "XXML" mode. The highlighting
            // below runs in every mode.
            if (e.Node != null && IpHelper.IsOnline && IpHelper.Mode == "XXML")
            {
                addNode(e.Node);
            }
            // gcKnrGTCHwW holds the node highlighted last time. Its colors are reset before the
            // new node is marked, so only one node stays highlighted.
            if (gcKnrGTCHwW != null)
            {
                gcKnrGTCHwW.BackColor = Color.White;
                gcKnrGTCHwW.ForeColor = Color.Black;
            }
            if (e.Node == null)
            {
                return;
            }
            // The selected node is drawn with white text on RGB (51, 153, 255).
            e.Node.BackColor = Color.FromArgb(51, 153, 255);
            e.Node.ForeColor = Color.White;
            gcKnrGTCHwW = e.Node;
        }

        #endregion


        #region 界面功能


        private void frmXXJML_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter triggers IeKnrvhCm5g as if it had been clicked.
            if (e.KeyCode == Keys.Return)
            {
                IeKnrvhCm5g.PerformClick();
            }

        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            queryclick((string)UHInrf2YWHf.Text.Trim());
        }

        /// <summary>
        /// In online "XXML" mode, an empty filter reloads the selected node's materials. A
        /// non-empty filter is sent with the selected entry's id through kwGnrdHyHmd and replaces
        /// the material list. Offline, a non-empty filter does nothing, and an empty one calls
        /// InitData with the selected node's Tag, or with all nulls when there is no node or Tag.
        /// </summary>
        private void queryclick(string filter)
        {
            string id = "";
            XQ_XXJ obj;
            List<XQ_XXJ_CL> xxj;
            if (IpHelper.IsOnline && IpHelper.Mode == "XXML")
            {
                if (filter == "")
                {
                    addNode(tvMain.SelectedNode);
                    return;
                }
                if (cboFilter.SelectedIndex == -1)
                    return;
                id = "";
                obj = XXJData[cboFilter.SelectedIndex];
                if (obj != null)
                {
                    id = obj.id;
                }
                xxj = JsonHelperCommnon.Deserialize<List<XQ_XXJ_CL>>(kwGnrdHyHmd(XXJLoginedInfos.Xxj_Token, id, filter));
                Loadtree(xxj);
                return;
            }
            if (filter != "")
            {
                return;
            }
            if (tvMain.SelectedNode == null || tvMain.SelectedNode.Tag == null)
            {
                InitData(null, null, null, null);
                return;
            }
            InitData(tvMain.SelectedNode.Tag.ToString(), null, null, null);
        }

        #endregion
    }
}
