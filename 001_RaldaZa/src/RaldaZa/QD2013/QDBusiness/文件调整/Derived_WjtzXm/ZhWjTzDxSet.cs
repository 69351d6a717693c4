/*
 * Holds, as a serializable Element, references to two FyTable objects, an XmItem, an HLItem and a
 * GcCatalog, each behind a plain get/set property with no checks or side effects.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Common;

namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    [Serializable]
    public partial class ZhWjTzDxSet : Element
    {
        /// <summary>
        /// Leaves every reference null until a caller assigns it.
        /// </summary>
        public ZhWjTzDxSet() { }
        /// <summary>
        /// Hands owner to the Element base; this class keeps nothing from it.
        /// </summary>
        public ZhWjTzDxSet(object owner) :
            base(owner) { }

        private FyTable _FyTable;
        public FyTable FyTable
        {
            get
            {
                return _FyTable;
            }
            set
            {
                _FyTable = value;
            }
        }

        /// <summary>
        /// Independent of FyTable: setting one never changes the other.
        /// </summary>
        private FyTable _ZhdjFyTable;
        public FyTable ZhdjFyTable
        {
            get
            {
                return _ZhdjFyTable;
            }
            set
            {
                _ZhdjFyTable = value;
            }
        }

        private XmItem _XmItem;
        public XmItem XmItem
        {
            get
            {
                return _XmItem;
            }
            set
            {
                _XmItem = value;
            }
        }

        private HLItem _HLItem;
        public HLItem HLItem
        {
            get
            {
                return _HLItem;
            }
            set
            {
                _HLItem = value;
            }
        }

        /// <summary>
        /// Stays null unless GcMl is set; this class never reads it.
        /// </summary>
        private GcCatalog gcMl;

        public GcCatalog GcMl
        {
            get { return gcMl; }
            set { gcMl = value; }
        }

    }
}
