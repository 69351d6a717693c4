/*
 * Exposes one process-wide action configuration, built from a province-specific config file before
 * the class is first used.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon.GenQdUnitQm;

namespace RaldaZa.QD2013.QDCommon
{
    public static class ZzSlActionUntil
    {
        public static ZzSlActionConifg ZzSlActionCfg { get; set; }

        /// <summary>
        /// Runs once, before the first access to ZzSlActionCfg. The public setter can replace the
        /// object afterwards.
        /// </summary>
        static ZzSlActionUntil()
        {
            ZzSlActionCfg = new ZzSlActionConifg(QdPath.GetCurProvinceConfigFile(LoaderStr.logger1[0x4569]));
        }

    }
}
