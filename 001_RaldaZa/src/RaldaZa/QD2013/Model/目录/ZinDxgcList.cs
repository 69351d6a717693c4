/*
 * Declares two serializable model types: an element holding a single Mc string, and a catalog list
 * of Dxgc items that sets an empty XML root element name and its owner during construction.
 */
using System;
using System.Xml.Serialization;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.目录
{
    [Serializable]
    public class QdRelationItem : Element
    {
        #region member

        string _Mc;

        #endregion

        #region 构造

        public QdRelationItem() { }
        public QdRelationItem(object owner) : base(owner){ }

        #endregion

        #region 属性

        public string Mc
        {
            get { return _Mc; }
            set { _Mc = value; }
        }

        #endregion
    }

    [Serializable]
    public class ZDxgcList : CatalogList<Dxgc>
    {
        #region member

        /// <summary>
        /// Runtime-only reference: both attributes keep it out of binary and XML serialization, so
        /// after deserialization it is null until assigned again.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public ICalcedInfo CalcedInfo;

        #endregion

        #region 构造

        public ZDxgcList()
        {
            this.XmlRootElementName = "";
            this.SetOwner(this);
        }
        public ZDxgcList(QObject owner)
        {
            this.XmlRootElementName = "";
            this.SetOwner(owner);
        }

        #endregion
    }
}
