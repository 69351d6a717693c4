using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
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
                newMbMacroFile = new XElement("mb",
                    new XElement("2007ss",
                        new XAttribute("name", frm.Selected.Name ?? ""),
                        new XAttribute("glmb", fxgc == null || fxgc.Mb == null ? "" : fxgc.Mb.GlMbName ?? ""),
                        new XAttribute("type", mbTag ?? "")),
                    new XElement("66qd")).ToString();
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
        }

        public ListBox TemplateList => lstTemplates;

        public TemplateInfoItem Selected => lstTemplates.SelectedIndex < 0 ? null : templates[lstTemplates.SelectedIndex];
    }
}
