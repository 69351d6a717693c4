using System.Linq;

namespace RaldaZa.QD2013.Model
{
    public partial class CljgHelper
    {
        // The project's price-period file of this name, added when it has none; its number is the version.
        public long GetPriceVersion(string name, string key)
        {
            JxtbFileItem file = _doc.GcClTable.JxtbFileItems.FirstOrDefault(f => f.Name == name);
            if (file == null)
            {
                file = _doc.GcClTable.JxtbFileItems.Add();
                file.Name = name;
            }
            return file.Ident;
        }

        // The same for the information-price issue.
        public long GetInfoPriceVersion(string name, string key)
        {
            XxjFileItem file = _doc.GcClTable.XxjFileItems.FirstOrDefault(f => f.Name == name);
            if (file == null)
            {
                file = _doc.GcClTable.XxjFileItems.Add();
                file.Name = name;
            }
            return file.Ident;
        }
    }
}
