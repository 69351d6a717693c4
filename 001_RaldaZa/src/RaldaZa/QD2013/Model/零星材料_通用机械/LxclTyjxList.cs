/*
 * Element wrapping an item list, where Assign replaces the list's contents in place from any
 * sequence.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.工程量.Helps;
namespace RaldaZa.QD2013.Model.零星材料_通用机械
{
    [Serializable]
    public class LxclTyjxList : Element
    {
        ElementList<LxclTyjxItem> _Items;
        public ElementList<LxclTyjxItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public void Assign(IEnumerable<LxclTyjxItem> list)
        {
            if (list == null)
                return;
            // A null argument returns before this and leaves the existing items untouched. Items
            // must already be set, because nothing here creates it.
            Items.Clear();
            foreach (var item in list)
            {
                Items.Add(item);
            }
        }
    }

}
