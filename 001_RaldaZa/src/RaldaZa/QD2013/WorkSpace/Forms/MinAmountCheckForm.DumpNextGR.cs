/*
 * Checks a catalog fee against bounds chosen by the element's CheckLevel: the stored value is the
 * maximum, and a level-set percentage of it is the minimum.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MinAmountCheckForm : Form
    {
        private GkItemTag DumpNextGR(GcCatalog cata, XElement xe)
        {
            double range = 0;
            string ml = xe.Attribute("CheckLevel")?.Value ?? "";
            string rangeText;
            rangeText = cata.Gcms.Gcgk.GetValueAs<string>(ml);
            // Unparsable text leaves range at 0, so only a fee of exactly 0 passes.
            double.TryParse(rangeText, out range);
            double z = GetCatalogFee(cata, ml);
            int m = 0;
            if (ml == "level90")
            {
                m = 90;
            }
            else if (ml == "typical")
            {
                m = 80;
            }
            else
            {
                m = 0;
            }
            // For example, range 1000 at level90 gives a minimum of 900; unlisted levels give a
            // minimum of 0.
            double ma = range * m / 100;
            return new GkItemTag
            {
                Mc = xe.Attribute("Name")?.Value,
                Range = m,
                MinJe = ma,
                Je = z,
                MaxJe = range,
                Result = z >= ma && z <= range,
                CATALOG_GUID = ml,
            };
        }
    }
}
