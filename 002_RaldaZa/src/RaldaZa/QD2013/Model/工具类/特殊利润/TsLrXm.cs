/*
 * Pairs a code range with a category, forming one entry that TsLrHelper.Load creates per XML child
 * and GetLrLb matches by range.
 */
namespace RaldaZa.QD2013.Model.工具类.特殊利润
{
    public class TsLrXm
    {
        private string _defw;
        private string _lrLb;
        public string Defw
        {
            get
            {
                return this._defw;
            }
            set
            {
                this._defw = value;
            }
        }

        public string LrLb
        {
            get
            {
                return this._lrLb;
            }
            set
            {
                this._lrLb = value;
            }
        }
    }
}
