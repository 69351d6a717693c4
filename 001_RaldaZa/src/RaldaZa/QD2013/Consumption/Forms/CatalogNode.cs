/*
 * Carries one string, LbBm, exposed through a plain get/set property.
 */
namespace RaldaZa.QD2013.Consumption.Forms
{
    public class CatalogNode
    {
        private string lbBm;

        public string LbBm
        {
            get { return lbBm; }
            set { lbBm = value; }
        }
    }
}
