using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 工程量界面各对话框共用：确定、取消按钮，按编号从定额库取一条定额
    /// </summary>
    internal static class DialogParts
    {
        public static void AddOkCancel(Form form, Control body)
        {
            form.StartPosition = FormStartPosition.CenterParent;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            body.Dock = DockStyle.Fill;
            form.Controls.Add(body);
            form.Controls.Add(pnl);
        }

        /// <summary>编号为 bh 的一条定额（库里有时取库里的名称、单位、工料机），数量 sl</summary>
        public static XmItem NewDe(string bh, double sl, GcCatalog catalog)
        {
            var de = new XmItem { XmType = XmElementType.Dex, BH = bh, SL = sl };
            string ration = catalog == null ? null : catalog.ReversalRation(true);
            if (!string.IsNullOrEmpty(ration))
            {
                List<RationData> list = null;
                try { list = new RationNavigationManager(ration).GetRationData(bh, true, "", false, false); }
                catch (Exception) { }
                if (list != null && list.Count > 0)
                {
                    DataConvertUtils.Data2DeItem(list[0], de);
                    de.BH = bh;
                    de.SL = sl;
                }
            }
            if (string.IsNullOrEmpty(de.MC))
                de.MC = bh;
            return de;
        }
    }
}
