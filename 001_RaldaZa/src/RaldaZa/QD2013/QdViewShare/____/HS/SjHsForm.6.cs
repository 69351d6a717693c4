using System.Windows.Forms;
using RaldaZa.UI.Projects;
using RaldaZa.UIControl;
using RaldaZa.UI.Properties;

using RaldaZa.QD2013.qdDataMdb;
using RaldaZa.ReadMdb.Share;
using RaldaZa.Tool;
using QdFileOpt.DB.DbFile;


using QdFileOpt.ExcelOpt;
using QdViewControl.QdCs.FromMdb;
using QdViewControl.定额换算.HS;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
    }
}
