/*
 * Answers whether a code falls within a five-digit code range read lazily from an XML settings
 * file in the current province folder. IsMatch loads the setting on demand through GetSetting,
 * which fills the two static fields that the static constructor starts as unloaded and empty. A
 * missing file or a failed load leaves the flag false, so each later call tries the load again.
 */
using System;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;
using System.IO;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.基础单价.Helps
{
    /// <summary>
    /// 五位数前置批量调整
    /// </summary>
    public class FivePoleAdjustHelper
    {
        /// <summary>
        /// 是否符合五位数前置批量调整
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public static bool IsMatch(string bh)
        {
            if (!isSet)
            {
                GetSetting();
            }
            if (!isSet)
            {
                return false;
            }
            if (string.IsNullOrEmpty(fivePoleBm))
            {
                return false;
            }
            return DeBmUtils.BmInRange(bh, fivePoleBm);
        }

        /// <summary>
        /// 获取设置数据
        /// </summary>
        static void GetSetting()
        {
            try
            {
                string path = Path.Combine(QdPath.GetCurrentProvincePath(), "调整机械费.xml");
                if (File.Exists(path))
                {
                    XElement elem = XElement.Load(path);
                    var av = elem.Attribute(XName.Get("五位编号"));
                    // If the root element lacks this attribute, av is null and reading Value
                    // throws, which the catch turns back into the unloaded state.
                    fivePoleBm = av.Value;
                    isSet = true;
                }
            }
            catch
            {
                isSet = false;
            }
        }
        static FivePoleAdjustHelper()
        {
            isSet = false;
            fivePoleBm = "";
        }
        /// <summary>
        /// 是否已初始化
        /// </summary>
        static bool isSet;
        /// <summary>
        /// 五位编号
        /// </summary>
        static string fivePoleBm;
    }
}
