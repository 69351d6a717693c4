using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QdViewShare.基础数据导航.Forms
{
    /// <summary>Pop-up list of codes matching the typed text; the chosen code goes to SetXmItemBh.</summary>
    public class IntelligentDataNavigationFrm : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly List<string> codes = new List<string>();

        public string CurListName { get; set; }

        public string RationName { get; set; }

        public Action<string> SetXmItemBh { get; set; }

        public IntelligentDataNavigationFrm(Form owner)
        {
            Owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 200);
            Controls.Add(list);
            list.DoubleClick += (s, e) => SetValue();
        }

        protected override bool ShowWithoutActivation => true;

        public void Init(string listName, XmElementType type, string rationName)
        {
            CurListName = listName;
            RationName = rationName;
        }

        public void UpdateFilter(string text, XmElementType type, string rationName)
        {
            if (rationName != null) RationName = rationName;
            list.BeginUpdate();
            list.Items.Clear();
            list.Items.AddRange(codes.Where(c => c.StartsWith(text ?? "", StringComparison.OrdinalIgnoreCase)).ToArray<object>());
            if (list.Items.Count > 0) list.SelectedIndex = 0;
            list.EndUpdate();
        }

        public void LocationItem(Keys key)
        {
            if (key == Keys.Down) ScrollItem(-120);
            else if (key == Keys.Up) ScrollItem(120);
        }

        public void ScrollItem(int delta)
        {
            if (list.Items.Count == 0) return;
            int i = list.SelectedIndex - Math.Sign(delta);
            list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, i));
        }

        public void SetValue()
        {
            if (list.SelectedItem != null && SetXmItemBh != null) SetXmItemBh((string)list.SelectedItem);
            FormHide();
        }

        public void FormHide()
        {
            Hide();
        }

        public void SetLocation(int x, int y)
        {
            Location = new Point(x, y);
        }
    }
}
