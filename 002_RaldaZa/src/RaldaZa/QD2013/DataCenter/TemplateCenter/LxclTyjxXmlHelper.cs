/*
 * Loads the current province's 零星材料_通用机械.conf into one shared static helper, then copies its items
 * into a Dwgc. The Dwgc's IsLxclTyjxListLoaded flag makes sure each Dwgc is filled only once. For
 * a given Dwgc, GenerateHelper must run before SaveToDwgc, because SaveToDwgc reads the static
 * helper that GenerateHelper built and then sets the flag.
 */
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Helps;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter
{
    public class LxclTyjxXmlHelper
    {
        /// <summary>
        /// Shared by all Dwgc instances; it holds the file loaded by the most recent GenerateHelper
        /// call that returned true.
        /// </summary>
        private static LxclTyjxHelper _lxclTyjxHelper;

        public static bool GenerateHelper(Dwgc dwgc)
        {
            if (dwgc != null && !dwgc.IsLxclTyjxListLoaded)
            {
                _lxclTyjxHelper = new LxclTyjxHelper();
                var path = QdPath.GetCurProvinceConfigFile("零星材料_通用机械.conf");
                _lxclTyjxHelper.Load(path);
            }
            else
            {
                // A null Dwgc, or one that is already filled, returns false and leaves the
                // previously built helper in place.
                return false;
            }

            return true;
        }

        public static void SaveToDwgc(Dwgc dwgc)
        {
            if (dwgc == null)
            {
                return;
            }
            else if (dwgc.IsLxclTyjxListLoaded == true)
            {
                return;
            }

            dwgc.LxclTyjxList.Assign(_lxclTyjxHelper.Items);
            dwgc.IsLxclTyjxListLoaded = true;
        }
    }
}
