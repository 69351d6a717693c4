/*
 * Carries one string, DbMc, exposed through a plain get/set property.
 */
namespace RaldaZa.QD2013.Consumption.Forms
{
    public class DatabaseNode
    {
        private string dbMc;

        public string DbMc
        {
            get { return dbMc; }
            set { dbMc = value; }
        }
    }
}
