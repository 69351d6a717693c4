/*
 * Holds one record: the strings Model, Lb and Clbh, a double Zjsl and a flag IsHoldCl. It matches
 * the fields of HsxItem except that it has no Thclbh, and its flag can be set only inside its own
 * assembly.
 */
namespace RaldaZa.QD2013.QDBusiness
{
    public class TonClZxHsOprItem
    {
        public TonClZxHsOprItem()
        {
        }
        private string _model;
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }


        private string _lb;
        public string Lb
        {
            get { return _lb; }
            set { _lb = value; }
        }

        private double _zjsl;
        public double Zjsl
        {
            get { return _zjsl; }
            set { _zjsl = value; }
        }

        private string _clbh;
        public string Clbh
        {
            get { return _clbh; }
            set { _clbh = value; }
        }

        private bool _IsHoldCl;
        public bool IsHoldCl
        {
            get { return _IsHoldCl; }
            // The setter is internal, so code outside this assembly can read IsHoldCl but cannot
            // change it.
            internal set { _IsHoldCl = value; }
        }
    }
}
