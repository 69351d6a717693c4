using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.Service;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.取费设置
{
    /// <summary>
    /// 综合单价.导出到云平台 的窗体：把分项工程的综合单价模板交给云平台（企业数据服务），显示它的答复
    /// </summary>
    public class ExportCloudTemplate : Form
    {
        public Fxgc fxgc;

        public ExportCloudTemplate()
        {
            Text = "导出到云平台";
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ResultMessage result = BaseAPI.RequestGetResultMessage(EnterpriseDataAPI.GetHostUrl() + "dbapi/UploadCloudTemplate", fxgc == null ? null : fxgc.Name, 30, Text, UserInfo.TokenID, false, false);
            MessageBox.Show(this, result == null ? "云平台没有接受模板" : result.Message, Text);
            Close();
        }
    }

    /// <summary>
    /// 取费设置.导入云模板 的窗体：向云平台（企业数据服务）取模板列表；取到并选定时才改分项工程，改动的记录放进 mementos
    /// </summary>
    public class ImportCloudTemplate : Form
    {
        public Fxgc fxgc;
        public List<IMemento> mementos;

        public ImportCloudTemplate()
        {
            Text = "导入云模板";
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string list = BaseAPI.RequestGet(EnterpriseDataAPI.GetHostUrl() + "dbapi/GetCloudTemplates", "", 30, Text, UserInfo.TokenID, false, false, false);
            if (string.IsNullOrEmpty(list))
            {
                MessageBox.Show(this, "云平台没有返回模板", Text);
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
