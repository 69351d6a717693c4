/*
 * Handles a model's load event, setting isCurFx when the loaded model is m.model and isDiff when
 * its XZ differs from m.model's.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BLL;
using DevExpress.Spreadsheet;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体 : Form
    {
        void model_OnLoaded (KmModel x)
        {
            if (x == m.model) isCurFx = true;
            if (x.XZ != m.model.XZ) isDiff = true;
        }

    }
}
