/*
 * Supplies the form this plug-in shows in a document view, created anew per call.
 */
using System.Windows.Forms;

namespace RaldaZa.QD2013.Plug
{
    public class 形象进度 : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new RaldaZa.QD2013.工程概况.形象进度.XxjdFrm();
        }
    }
}
