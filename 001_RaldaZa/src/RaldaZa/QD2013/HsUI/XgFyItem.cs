/*
 * Groups a string MC, a list of CgHsGroup entries and a selection flag as plain mutable
 * properties.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.HsUI
{
    public class XgFyItem
    {
        /// <summary>
        /// Starts false, so a new item is unselected until Selected is set.
        /// </summary>
        private bool selected = false;
        private string mc;
        private List<CgHsGroup> hsGroupList;

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public string MC
        {
            get { return mc; }
            set { mc = value; }
        }

        public List<CgHsGroup> HsGroupList
        {
            get { return hsGroupList; }
            set { hsGroupList = value; }
        }
    }
}
