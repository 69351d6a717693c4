/*
 * Holds one row of price indices for a named category: two stored indices for each of three cost
 * kinds, plus a ratio derived from each pair. Only the name and the six stored indices are
 * persisted; the three ratios are recomputed on every read and excluded from XML serialization.
 */
using System;


namespace RaldaZa.QD2013.Model.价格指数
{
    [Serializable]
    public class PriceRatio : Element
    {
        private string _mc;
        private double _rgFbqZs;
        private double _jxFbqZs;
        private double _glFbqZs;
        private double _rgJqZs;
        private double _jxJqZs;
        private double _glJqZs;

        public PriceRatio() {}

        public PriceRatio(object owner) : base(owner) {}

        public string Mc
        {
            get { return _mc; }
            set { _mc = value; }
        }

        public double RgFbqZs
        {
            get { return _rgFbqZs; }
            set { _rgFbqZs = value; }
        }

        public double JxFbqZs
        {
            get { return _jxFbqZs; }
            set { _jxFbqZs = value; }
        }

        public double GlFbqZs
        {
            get { return _glFbqZs; }
            set { _glFbqZs = value; }
        }

        public double RgJqZs
        {
            get { return _rgJqZs; }
            set { _rgJqZs = value; }
        }

        public double JxJqZs
        {
            get { return _jxJqZs; }
            set { _jxJqZs = value; }
        }

        public double GlJqZs
        {
            get { return _glJqZs; }
            set { _glJqZs = value; }
        }


        [System.Xml.Serialization.XmlIgnore]
        public double RgTcZs
        {
            get
            {
                // Computed as RgFbqZs / RgJqZs - 1, so 110 and 100 give 0.1; when RgJqZs is zero
                // the division is skipped and 1 is returned.
                if (RgJqZs != 0d)
                {
                    return RgFbqZs / RgJqZs - 1;
                }
                 return 1d;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public double JxTcZs
        {
            get
            {
                // Same rule as RgTcZs with the Jx pair: 95 and 100 give -0.05, and a zero divisor
                // gives 1.
                if (JxJqZs != 0d)
                {
                    return JxFbqZs / JxJqZs - 1;
                }
                return 1d;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public double GlTcZs
        {
            get
            {
                // Same rule with the Gl pair.
                if (GlJqZs != 0d)
                {
                    return GlFbqZs / GlJqZs - 1;
                }
                return 1d;
            }
        }

        public void Assign(PriceRatio item)
        {
            // Copies the name and the six stored indices; the ratios need no copying because they
            // are computed from these.
            Mc = item.Mc;
            RgFbqZs = item.RgFbqZs;
            JxFbqZs = item.JxFbqZs;
            GlFbqZs = item.GlFbqZs;
            RgJqZs = item.RgJqZs;
            JxJqZs = item.JxJqZs;
            GlJqZs = item.GlJqZs;

        }
    }
}
