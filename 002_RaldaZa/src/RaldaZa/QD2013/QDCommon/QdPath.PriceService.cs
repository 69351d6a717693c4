using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    // The material-price window's databases.
    public static partial class QdPath
    {
        /// <summary>The material library the price window's categories come from.</summary>
        public static string GetMaterialDbPath()
        {
            return Path.Combine(GetDataMbFile(), "CustomMaterial.db");
        }

        /// <summary>The information-price database (xxjprice.db in the information-price folder).</summary>
        public static string GetXXJDbPath()
        {
            return Path.Combine(GetSystemInfoPricePath(), "xxjprice.db");
        }
    }
}
