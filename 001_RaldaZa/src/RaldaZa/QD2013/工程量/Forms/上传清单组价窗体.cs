using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.Service;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 上传清单组价：把选中的清单（编码、名称、单位、综合单价）交给企业数据服务的组价库，
    /// 服务接受时以 OK 关闭，否则显示其答复（或没有接受）并以 Cancel 关闭
    /// </summary>
    public class 上传清单组价窗体 : Form
    {
        private readonly ListBox lstQd = new ListBox();
        private readonly List<XmItem> items;

        public 上传清单组价窗体(IEnumerable<XmItem> items, XmListType listType)
        {
            Text = "上传清单组价";
            Width = 480;
            Height = 360;
            this.items = (items ?? Enumerable.Empty<XmItem>()).Where(x => x.IsQdx()).ToList();
            ListType = listType;
            DialogParts.AddOkCancel(this, lstQd);
            var ok = (Button)AcceptButton;
            ok.DialogResult = DialogResult.None;
            ok.Click += (s, e) => DialogResult = Upload() ? DialogResult.OK : DialogResult.Cancel;
        }

        public XmListType ListType { get; }

        public void Init()
        {
            lstQd.Items.Clear();
            foreach (XmItem qd in items)
                lstQd.Items.Add(qd.BH + " " + qd.MC + " " + qd.DW + "  " + qd.DJ);
        }

        /// <summary>交给服务；服务没有接受时显示其答复</summary>
        private bool Upload()
        {
            string content = JsonConvert.SerializeObject(items.Select(x => new { x.BH, x.MC, x.DW, x.DJ }));
            ResultMessage result = BaseAPI.RequestGetResultMessage(EnterpriseDataAPI.GetHostUrl() + "dbapi/UploadQdzj", content, 30, Text, UserInfo.TokenID, false, false);
            if (result != null && result.ErrId == 0)
                return true;
            MessageBox.Show(this, result == null ? "组价库没有接受清单" : result.Message, Text);
            return false;
        }
    }
}
