// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Skin }

    public class UserLookAndFeel : Component
    {
        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public object Owner { get; }
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        string skin = "DevExpress Style";
        public LookAndFeelStyle Style { get => style; set => style = value; }
        public string SkinName { get => skin; set => skin = value; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public UserLookAndFeel LookAndFeel { get => this; set => Assign(value); }
        public void SetSkinStyle(string skinName) { skin = skinName; style = LookAndFeelStyle.Skin; UseDefaultLookAndFeel = false; }
        public void SetSkinStyle(string skinName, string paletteName) => SetSkinStyle(skinName);
        public void SetStyle(LookAndFeelStyle s, bool xp, bool useDefault) { style = s; UseDefaultLookAndFeel = useDefault; }
        public void Assign(UserLookAndFeel l) { style = l.style; skin = l.skin; UseDefaultLookAndFeel = l.UseDefaultLookAndFeel; }
    }
}
