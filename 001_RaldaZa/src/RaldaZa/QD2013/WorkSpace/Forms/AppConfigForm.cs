using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 系统选项：按分组列出配置（AppSetting.ConfigRw）中用户级的可见项，确定后写回配置并保存到用户配置文件
    /// </summary>
    public class AppConfigForm : Form
    {
        private readonly TabControl tabGroups = new TabControl();
        private readonly Dictionary<CfgItem, Control> editors = new Dictionary<CfgItem, Control>();

        public IDocumentWorkspace WorkSpace { get; set; }

        public AppConfigForm()
        {
            Text = "系统选项";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(460, 360);
            tabGroups.SetBounds(8, 8, 444, 305);
            Controls.Add(tabGroups);
            var ok = new Button { Text = "确定", Location = new Point(290, 325), DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", Location = new Point(375, 325), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        //本窗口列出的配置项
        protected virtual CfgType ItemType => CfgType.User;

        /// <summary>
        /// 按配置中的当前值建立各分组页和编辑框
        /// </summary>
        public void LoadOptions()
        {
            tabGroups.TabPages.Clear();
            editors.Clear();
            foreach (var group in AppSetting.ConfigRw.GetGoupItems(CfgFilterType.Visible))
            {
                var items = group.Value.Where(i => i.CfgType == ItemType).ToList();
                if (items.Count == 0)
                    continue;
                var page = new TabPage(group.Key) { AutoScroll = true };
                int y = 10;
                foreach (CfgItem item in items)
                {
                    page.Controls.Add(new Label { Text = item.DispCaption, Location = new Point(10, y + 3), AutoSize = true });
                    Control editor = CreateEditor(item);
                    editor.Enabled = item.Enable;
                    editor.SetBounds(220, y, 200, 22);
                    page.Controls.Add(editor);
                    editors.Add(item, editor);
                    y += 28;
                }
                tabGroups.TabPages.Add(page);
            }
        }

        //Type 为 bool 的用勾选框，有可选项（逗号分隔）的用下拉框，其余用文本框
        private static Control CreateEditor(CfgItem item)
        {
            if (item.Type == "bool")
                return new CheckBox { Checked = item.Value.ToOrDefault<bool>() };
            if (!string.IsNullOrEmpty(item.Items))
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.Items.AddRange(item.Items.Split(','));
                combo.SelectedItem = item.Value;
                return combo;
            }
            return new TextBox { Text = item.Value };
        }

        private static string EditorValue(Control editor)
        {
            var check = editor as CheckBox;
            if (check != null)
                return check.Checked.ToString();
            var combo = editor as ComboBox;
            if (combo != null)
                return combo.SelectedItem as string;
            return editor.Text;
        }

        //把编辑后的值写回配置；返回是否有改动
        protected bool StoreValues()
        {
            bool changed = false;
            foreach (var pair in editors)
            {
                string value = EditorValue(pair.Value);
                if (value == null || value == pair.Key.Value)
                    continue;
                AppSetting.ConfigRw.SetValue(pair.Key.Name, value);
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// 写回编辑后的值，保存用户配置并重新载入缓存的配置值
        /// </summary>
        public virtual void ApplySettings()
        {
            StoreValues();
            AppSetting.SaveSetting();
            AppSetting.ReLoadConfig();
        }
    }
}
