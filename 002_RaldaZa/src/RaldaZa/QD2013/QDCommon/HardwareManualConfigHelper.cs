/*
 * Defines HardwareManuals, a wrapper around a list of HardwareManual entries, and a helper that
 * resolves the hardware manual file path and checks that the file exists.
 */
using System.Collections.Generic;
using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    public class HardwareManualConfigHelper
    {
        public void LoadConfig()
        {
            string path = QdPath.GetHardwareManualPath("");
            if (File.Exists(path))
            { 
                
            }
        }
    }
    /// <summary>
    /// 五金手册列表
    /// </summary>
    public class HardwareManuals
    {
        /// <summary>
        /// 五金手册
        /// </summary>
        public List<HardwareManual> HardwareManualList { get; set; }
    }
}
