using System;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using rRichTextBox;
namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
    }
}
