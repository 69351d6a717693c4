using System.Drawing;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 界面色彩配置对象
    /// </summary>
   public class InterfaceColorConfig
    {
        /// <summary>
        /// Qd
        /// </summary>
        public Color ColorForQd { get; set; }

        /// <summary>
        /// De
        /// </summary>
        public Color ColorForDe { get; set; }

        /// <summary>
        /// Xj
        /// </summary>
        public Color ColorForXj { get; set; }

        /// <summary>
        /// Fbfx
        /// </summary>
        public Color ColorForFbfx { get; set; }

        /// <summary>
        /// Zc
        /// </summary>
        public Color ColorForZc { get; set; }

        /// <summary>
        /// Bcp
        /// </summary>
        public Color ColorForBcp { get; set; }

        /// <summary>
        /// Bcphl
        /// </summary>
        public Color ColorForBcphl { get; set; }

        /// <summary>
        /// Fgde
        /// </summary>
        public Color ColorForFgde { get; set; }
    }
}
