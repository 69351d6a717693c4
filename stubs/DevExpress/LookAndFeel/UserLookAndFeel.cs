// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel : Component
    {
        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public object Owner { get; }
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        string skin = "DevExpress Style";
        public LookAndFeelStyle Style { get => style; set { style = value; OnStyleChanged(); } }
        public string SkinName { get => skin; set { skin = value; OnStyleChanged(); } }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        private bool UseWindowsXPTheme { get; set; }
        private event EventHandler StyleChanged;
        public UserLookAndFeel LookAndFeel { get => this; set => Assign(value); }
        public void SetSkinStyle(string skinName) { skin = skinName; style = LookAndFeelStyle.Skin; UseDefaultLookAndFeel = false; OnStyleChanged(); }
        public void SetSkinStyle(string skinName, string paletteName) => SetSkinStyle(skinName);
        private void SetDefaultStyle() { UseDefaultLookAndFeel = true; OnStyleChanged(); }
        public void SetStyle(LookAndFeelStyle s, bool xp, bool useDefault) { style = s; UseWindowsXPTheme = xp; UseDefaultLookAndFeel = useDefault; OnStyleChanged(); }
        public void Assign(UserLookAndFeel l) { style = l.style; skin = l.skin; UseDefaultLookAndFeel = l.UseDefaultLookAndFeel; UseWindowsXPTheme = l.UseWindowsXPTheme; OnStyleChanged(); }
        public void Reset() => SetDefaultStyle();
        protected virtual void OnStyleChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);
    }
}
