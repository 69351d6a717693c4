// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.ComponentModel;

namespace DevExpress.XtraNavBar
{
    public class NavBarItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
    }

    public class NavBarGroup : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
    }
}
