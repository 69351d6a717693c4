/*
 * Declares an enum of three output targets, nested inside the form class.
 */
using System.Windows.Forms;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class MultiOutFrm : Form
    {
        public enum OutPutType
        {
            Excel,
            Pdf,
            Print
        }
    }
}
