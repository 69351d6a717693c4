using System.Windows.Forms;
using RaldaZa.UIControl;




namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
    }
}
