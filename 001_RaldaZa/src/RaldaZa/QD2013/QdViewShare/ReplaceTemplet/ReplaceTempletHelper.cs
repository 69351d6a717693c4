using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.QdViewShare.ReplaceTemplet
{
    /// <summary>替换模板：在主模板中选一个换给分项工程</summary>
    public static class ReplaceTempletHelper
    {
        /// <summary>
        /// 显示可选的主模板（当前模板 mbMc 选中）；确定且选了其他模板时返回 true，newMbMacroFile 为
        /// DocTempleteHelper.ResetCatalogMb 读取的模板信息（2007ss 的 name/glmb/type，66qd 的表格节点）
        /// </summary>
        public static bool ShowReplaceTempletForm(string macroMb, string gcjj, string mbMc, out string newMbMacroFile, string mbTag, Fxgc fxgc)
        {
            newMbMacroFile = "";
            List<TemplateInfoItem> templates = TemplateManager.GetTemplateList();
            using (var frm = new ReplaceTempletForm(templates, mbMc))
            {
                if (frm.ShowDialog() != DialogResult.OK || frm.Selected == null || frm.Selected.Name == mbMc)
                    return false;
                // written as text: its element 2007ss is no valid XML name for XElement
                newMbMacroFile = string.Format("<mb><2007ss name=\"{0}\" glmb=\"{1}\" type=\"{2}\" /><66qd /></mb>",
                    SecurityElement.Escape(frm.Selected.Name ?? ""),
                    SecurityElement.Escape(fxgc == null || fxgc.Mb == null ? "" : fxgc.Mb.GlMbName ?? ""),
                    SecurityElement.Escape(mbTag ?? ""));
                return true;
            }
        }
    }

    /// <summary>替换模板窗体：主模板列表</summary>
    public class ReplaceTempletForm : Form
    {
        private readonly List<TemplateInfoItem> templates;
        private readonly ListBox lstTemplates = new ListBox { Dock = DockStyle.Fill };
        private readonly Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public ReplaceTempletForm(List<TemplateInfoItem> templates, string current)
        {
            this.templates = templates ?? new List<TemplateInfoItem>();
            Text = "模板详细";
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(lstTemplates);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            foreach (TemplateInfoItem t in this.templates)
                lstTemplates.Items.Add(t.Name ?? "");
            lstTemplates.SelectedIndex = this.templates.FindIndex(t => t.Name == current);
            // read when OK is pressed: the list may lose its selection once the window closes
            btnOk.Click += (s, e) => Selected = lstTemplates.SelectedIndex < 0 ? null : this.templates[lstTemplates.SelectedIndex];
        }

        public ListBox TemplateList => lstTemplates;

        /// <summary>确定时选中的模板</summary>
        public TemplateInfoItem Selected { get; private set; }
    }
}
