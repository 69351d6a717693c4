using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.取费设置.Actions.Derived_Actions.企管费等费率表
{
    /// <summary>管理费调整：停靠在取费设置旁、可直接改费率的单一窗口</summary>
    public class GlfManagerForm : Form
    {
        private static GlfManagerForm instance;
        private readonly cxTreeList tl = new cxTreeList { Dock = DockStyle.Fill };
        private Band band;

        private GlfManagerForm()
        {
            Text = "管理费调整";
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(320, 360);
            foreach (var c in new[] { "Mc|名称", "Fl|费率(%)", "Lb|类别" })
                tl.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            Controls.Add(tl);
        }

        public static GlfManagerForm GetInstance()
        {
            if (instance == null || instance.IsDisposed)
                instance = new GlfManagerForm();
            return instance;
        }

        public FlList FlList { get; set; }

        public IDocumentWorkspace Workspace { get; set; }

        public Action RefreshData { get; set; }

        public void Init(BaseFeeConfigForm view, int left, int top, Control owner)
        {
            Location = new Point(left, top);
            Owner = owner.FindForm();
            band = new Band(view, this);
            band.Band(tl, FlList, 0L, null, true);
        }

        private class Band : ElementListBandHelper<BaseFeeConfigForm>
        {
            private readonly GlfManagerForm frm;

            public Band(BaseFeeConfigForm view, GlfManagerForm frm) : base(view) { this.frm = frm; }

            public override void DoAfterSeValue(Element element, string fieldname)
            {
                element.SetCalced(false, true);
                frm.Workspace.Calcer.CalcActiveCatalog(false);
                frm.RefreshData?.Invoke();
            }
        }
    }
}
