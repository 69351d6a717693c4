/*
 * ShGcTable is an element list of ShGcItem rows, and each row carries four free string fields
 * (ShSj, ShNr, ShR, ShBz) with no validation or defaults.
 */
using System;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 随工程量清单表
    /// </summary>
    [Serializable]
    public class ShGcTable : ElementList<ShGcItem>
    {
        /// <summary>
        /// The owner argument is ignored, and the table still becomes its own owner through the
        /// chained constructor.
        /// </summary>
        public ShGcTable(object owner):this()
        {
        }
        public ShGcTable()
        {
            SetOwner(this);
        }
    }

    /// <summary>
    /// 随工程量清单项
    /// </summary>
    [Serializable]
    public class ShGcItem : Element
    {
        /// <summary>
        /// Passing owner to the base attaches the item to it, while the parameterless constructor
        /// leaves the base default.
        /// </summary>
        public ShGcItem(object owner):base(owner)
        {

        }
        public ShGcItem()
        {
           
        }
        string shSj;

        public string ShSj
        {
            get { return shSj; }
            set { shSj = value; }
        }
        string shNr;

        public string ShNr
        {
            get { return shNr; }
            set { shNr = value; }
        }
        string shR;

        public string ShR
        {
            get { return shR; }
            set { shR = value; }
        }
        string shBz;

        public string ShBz
        {
            get { return shBz; }
            set { shBz = value; }
        }

    }
}
