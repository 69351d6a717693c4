/*
 * Serializable element for a selectable item with string fields Zy, Mc, Bm and Bl, a boolean Xz
 * flag, and a nested list of child items of the same type, so instances can form a tree.
 */
using System;
using System.Collections.Generic;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.选择措施项
{
    [Serializable]
    public class ChooseCsItem : Element
    {
        #region member

        string _Zy;
        string _Mc;
        string _Bm;
        bool _Xz;
        /// <summary>
        /// The constructor does not create this list, so it stays null until one is assigned, and
        /// code walking the tree must check for null.
        /// </summary>
        List<ChooseCsItem> _CsItems;
        string _Bl;

        #endregion

        #region 构造

        public ChooseCsItem() { }

        #endregion

        #region 属性

        public string Zy
        {
            get { return _Zy; }
            set { _Zy = value; }
        }
        public string Mc
        {
            get { return _Mc; }
            set { _Mc = value; }
        }
        public string Bm
        {
            get { return _Bm; }
            set { _Bm = value; }
        }
        public bool Xz
        {
            get { return _Xz; }
            set { _Xz = value; }
        }
        public List<ChooseCsItem> CsItems
        {
            get { return _CsItems; }
            set { _CsItems = value; }
        }
        public string Bl
        {
            get { return _Bl; }
            set { _Bl = value; }
        }

        #endregion
    }
}
