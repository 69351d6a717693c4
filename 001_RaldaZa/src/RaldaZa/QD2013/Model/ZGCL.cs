/*
 * A provisional material line that adds association, sequence, tax-inclusive price, lock and
 * import data to ClHzItem. Its two totals are computed on each read and kept out of XML, so they
 * are never stored. GenerateNewIdent keeps ZGCLID equal to the base identity.
 */
namespace RaldaZa.QD2013.Model
{
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.Model.工具类.ClHz;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public partial class ZGCL : ClHzItem
    {
        private bool _isAssociated;
        private string _zgclID;
        private string _xh;

        private double _hszGj;
        private bool _isLock;
        private bool _boolImport;

        /// <summary>
        /// 是否已关联
        /// </summary>
        public bool IsAssociated
        {
            get { return _isAssociated; }
            set { _isAssociated = value;}
        }


        public string ZGCLID
        {
            get { return this._zgclID; }
            set { this._zgclID = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public string XH
        {
            get { return this._xh; }
            set { this._xh = value; }
        }


        /// <summary>
        /// 含税暂估价
        /// </summary>
        public double HSZGJ
        {
            get { return this._hszGj; }
            set { this._hszGj = value; }
        }

        /// <summary>
        /// 含税暂估价合计
        /// </summary>
        [XmlIgnore]
        public double HSZGJHJ
        {
            get
            {
                // For example, HSZGJ 12.5 and SL 4 give 50.
                return HSZGJ * SL;
            }
        }


        /// <summary>
        /// 不含税暂估价合计
        /// </summary>
        [XmlIgnore]
        public double BHSZGJHJ
        {
            get
            {
                // Uses the inherited DJ rather than HSZGJ, so the two totals differ only in their
                // unit price.
                return DJ * SL;
            }
        }

        /// <summary>
        /// 锁定标识
        /// </summary>
        public bool IsLock
        {
            get { return _isLock; }
            set { _isLock = value; }
        }


        /// <summary>
        /// 是否导入
        /// </summary>
        public bool BoolImport
        {
            get { return _boolImport; }
            set { _boolImport = value; }
        }

        public override void GenerateNewIdent()
        {
            // The base call must run first so that Ident already holds the new identity when it is
            // copied into ZGCLID.
            base.GenerateNewIdent();
            this.ZGCLID = this.Ident.ToStr();
        }

    }
}
