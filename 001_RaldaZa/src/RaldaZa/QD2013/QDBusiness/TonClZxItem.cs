/*
 * Groups a Clbhfw string and a SpecialtyName with a list of TonClZxHsOprItem records, one list per
 * instance.
 */
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDBusiness
{
    public class TonClZxItem
    {
        /// <summary>
        /// The constructor creates the list empty, so ZxHsItems starts non-null and callers can add
        /// items directly.
        /// </summary>
        public TonClZxItem()
        {
            this.ZxHsItems = new List<TonClZxHsOprItem>();
        }

        private string _clbhfw;
        public string Clbhfw
        {
            get { return _clbhfw; }
            set { _clbhfw = value; }
        }

        private string _SpecialtyName;
        public string SpecialtyName
        {
            get { return _SpecialtyName; }
            set { _SpecialtyName = value; }
        }
        private List<TonClZxHsOprItem> _ZxHsItems;
        public List<TonClZxHsOprItem> ZxHsItems
        {
            get { return _ZxHsItems; }
            set { _ZxHsItems = value; }
        }
    }
}
