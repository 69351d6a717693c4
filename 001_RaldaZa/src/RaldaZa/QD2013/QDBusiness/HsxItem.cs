/*
 * Holds one record of four strings (Model, Lb, Clbh, Thclbh), a double Zjsl and a flag IsHoldCl.
 * Each is a public read-write property over its own private field, and setting a value runs no
 * checks.
 */
namespace RaldaZa.QD2013.QDBusiness
{
    public class HsxItem
    {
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

        private string _thclbh;
        public string Thclbh
        {
            get { return _thclbh; }
            set { _thclbh = value; }
        }
        /// <summary>
        /// Until a caller sets the values, this flag is false, Zjsl is 0 and every string is null.
        /// </summary>
        private bool _IsHoldCl;
        public bool IsHoldCl
        {
            get { return _IsHoldCl; }
            set { _IsHoldCl = value; }
        }
    }
}
