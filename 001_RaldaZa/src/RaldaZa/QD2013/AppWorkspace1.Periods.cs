using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.WorkSpace.Forms;
using DevExpress.XtraTabbedMdi;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.ButtonPanel;
using System.Net;
using System.Collections;
using System.Runtime.Serialization.Json;
using System.Data;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
    {
        #region Http数据传输
        /// <summary>
        /// 返回Http请求结果
        /// </summary>
        private string WebPostSync(string url, string content)
        {
            // A null or empty url yields "" without sending, the same value returned on any
            // failure, so callers cannot tell a skipped post from a failed one.
            if (string.IsNullOrEmpty(url))
                return "";
            try
            {
                // Any exception from creating, sending or reading the request is swallowed and
                // turned into "".
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;";
                //发送post的内容
                byte[] body = Encoding.UTF8.GetBytes(content);
                // ContentLength must be the UTF-8 byte count, not the character count, or
                // non-ASCII form data would be cut short or stall the request.
                request.ContentLength = body.Length;
                // The body must be fully written and its stream closed before GetResponse, which
                // is when the request is actually completed.
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                //获取响应
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result = new StreamReader(response.GetResponseStream()).ReadToEnd();
                response.Close();
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion
        #region Ribbon设置部分
        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void AppWorkspace_FormClosed(object sender, FormClosedEventArgs e)
        {
            HWNDShareMemory.Close();
        }
#if SECOND_COPY
        /// <summary>
        /// 添加验工周期
        /// </summary>
        private void Add_Periosd(object sender, EventArgs e)
        {
            // With no periods there is nothing to pass to the add dialog, so the handler exits
            // without refreshing columns.
            if (factPeriod == null)
            {
                return;
            }
            if (factPeriod.Count <= 0)
            {
                return;
            }
            if (new AddPeriosdFrm(factPeriod).ShowDialog() == DialogResult.OK)
            {
                // After the dialog the newest period is last, so index Count - 1 becomes the shown
                // and selected period.
                if (factPeriod != null && factPeriod.Count > 0)
                {
                    ActiveDocumentWorkspace.Document.ShowYgColumn(factPeriod.Count - 1);
                    PeriosdCount = factPeriod.Count;
                    Periosd_Index = factPeriod.Count - 1;
                }
                // The UI and period list are rebuilt before the columns are re-initialised, so the
                // columns reflect the newly added period.
                InitYgUI();
                ActiveDocumentWorkspace.Document.SetPeriosdList(BaseInfoBLL.GetAllPeriosdList());
                ActiveDocumentWorkspace.InitPeriosdColumns();
            }
            // Columns are refreshed even when the dialog is cancelled.
            ActiveDocumentWorkspace.RefreshPeriosdColumns();
        }
#endif
        #endregion
        /// <summary>
        /// 选择列
        /// </summary>
        private void Select_Column_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's edit value is mapped back to its position in the list; -1 means it is
            // not one of the listed items.
            int curpeosd = comboRepositoryItem.Items.IndexOf(comboItem.EditValue);
            if (curpeosd == -1)
            {
                return;
            }
            if (factPeriod == null)
            {
                return;
            }
            //重新显示列
            ActiveDocumentWorkspace.Document.ShowYgColumn(curpeosd);
            SetCurPeriodNo(curpeosd);
            //显示当前验工条数
            if (factPeriod.Count >= curpeosd + 1)
            {
                // The anchor's href "AddPeriosdForm" is the link target text embedded in the
                // caption.
                statusItem.Caption = string.Concat(
                                                    "如果没有您想要的验工周期，"
                                                    + " <a href = \"AddPeriosdForm\">点此添加</a>  "
                                                    , factPeriod[curpeosd].ToString(), 
                                                    "\r\n<color=red>(提示：返回文档：Excel打回清单文件的验工周期数据！)</color>"
                                                    , factPeriod[curpeosd].ToMessageString()
                                                );
            }
            ActiveDocumentWorkspace.RefreshPeriosdColumns();
            ActiveDocumentWorkspace.ShowSelectedYgColumn(((Document)ActiveDocumentWorkspace.Document).SelectedPeriosdList);
        }

        #region Ribbon中工具条设置
        /// <summary>
        /// 设置Ribbon按钮是否可用
        /// </summary>
        /// <param name="name">按钮名称</param>
        /// <param name="enable">是否可用</param>
        public void SetRibbonItemEnable(string name, bool enable)
        {
            // Finds the first ribbon item with that exact name; an unknown name is silently
            // ignored.
            BarItem item = QdViewShare.UserRibbonControl.UserControlDic.Keys.ToList().Find(x => x.Name == name);
            if (item != null)
            {
                item.Enabled = enable;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

}
