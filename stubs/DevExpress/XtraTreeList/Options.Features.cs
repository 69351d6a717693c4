// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;

namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsView
    {
        public bool ShowIndicatorImages { get; set; }

        /// <summary>The program's own indicator mode (its cxTreeList.IndicatorShowType), kept as given.</summary>
        public Enum ShowIndicatorModifiedMark { get; set; }

        public bool ShowIndicatorShortString { get; set; }

        public bool ShowIndicatorShortStringExtension { get; set; }
    }
}
