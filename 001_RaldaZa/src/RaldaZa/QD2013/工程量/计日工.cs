/*
 * Adds a document view named 计日工; each GenerateControl call returns a new BillQuantityForm that
 * lists items of type Lx.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量
{
    public class 计日工 : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            BillQuantityForm t1 = new BillQuantityForm();
            t1.XmListType = XmListType.Lx;
            return t1;

        }

        public override string GetName()
        {
            return "计日工";
        }


    }
}
