/*
 * Serializable element carrying two string values, Xs and BhBm, with an optional owner passed to
 * the base constructor.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
namespace RaldaZa.QD2013.Model.非泵送垂直运输增加费
{
    [Serializable]
    public class FbszjfItem : Element
    {
        #region member

        /// <summary>
        /// Kept as a string, not a number, so the caller has to do any parsing.
        /// </summary>
        string _Xs;
        string _BhBm;

        #endregion

        #region 构造

        public FbszjfItem() { }
        public FbszjfItem(object owner) : base(owner) { }

        #endregion

        #region 属性

        public string Xs
        {
            get { return _Xs; }
            set { _Xs = value; }
        }

        public string BhBm
        {
            get { return _BhBm; }
            set { _BhBm = value; }
        }

        #endregion
    }
}
