using RaldaZa.QD2013;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Helpers;
using DevExpress.XtraTreeList.Columns.Customization;
using DevExpress.XtraTreeList.ViewInfo.Updating;
using Newtonsoft.Json;

namespace 工料机汇总
{
    public partial class GljGatherFrm : BaseGclExpansionView
    {
        public override void ShowCurrentYgColunm()
        {
            int currentYg = Convert.ToInt32(showYgCount) + 1;
            foreach (TreeListBand tl in this.tlMaterial.Bands)
            {
                Regex regexprice = new Regex(TextSNO.DummyAzXm0161382_0());

                if (tl.Name == TextSNO.DummyAzXm01615f2_0(currentYg.ToString(), TextSNO.DummyAzXm0161382_0923()))
                    tl.Visible = true;
                else if (regexprice.IsMatch(tl.Name))
                {
                    if (regexprice.Match(tl.Name).Value.Substring(1).Trim() != currentYg.ToString())
                        tl.Visible = false;
                    else
                        tl.Visible = true;
                }
            }

            needRefreshYgMc = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
