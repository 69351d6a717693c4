/*
 * Bundles one XmItem with three separate CgHsGroup lists, each a plain property with no checks,
 * copying or link between them.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;


namespace RaldaZa.QD2013.HsUI
{
    public class XmItemCgHsGroup
    {

        private XmItem deItem;
        /// <summary>
        /// All three lists start null, and each setter stores the reference it is given, so one
        /// list can be shared by several properties or callers.
        /// </summary>
        private List<CgHsGroup> cgHsItems;
        private List<CgHsGroup> selectedCgHsGroup;
        private List<CgHsGroup> defaultCgHsGroup;

        public XmItem DeItem
        {
            get { return deItem; }
            set { deItem = value; }
        }

        public List<CgHsGroup> CgHsItems
        {
            get { return cgHsItems; }
            set { cgHsItems = value; }
        }

        public List<CgHsGroup> SelectedCgHsGroup
        {
            get { return selectedCgHsGroup; }
            set { selectedCgHsGroup = value; }
        }

        public List<CgHsGroup> DefaultCgHsGroup
        {
            get { return defaultCgHsGroup; }
            set { defaultCgHsGroup = value; }
        }
    }
}
