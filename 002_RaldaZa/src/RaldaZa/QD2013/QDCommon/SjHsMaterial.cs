/*
 * Partial mutable record of seven values: six strings and a nullable int Sort, which stays null
 * rather than zero until set.
 */
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.QDCommon
{
    public partial class SjHsMaterial
    {
        public SjHsMaterial()
        {
        }

        public string BH { get; set; }

        public string MCGG { get; set; }

        public string DW { get; set; }

        public string MC { get; set; }

        public string GG { get; set; }

        public string DJ { get; set; }

        public int? Sort { get; set; }
    }
}
