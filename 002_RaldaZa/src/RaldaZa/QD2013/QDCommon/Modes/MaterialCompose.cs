/*
 * Plain data holder for one material row, with a public setter on every property.
 */
namespace RaldaZa.QD2013.QDCommon.Modes
{
    public class MaterialCompose
    {
        public int id { get; set; }
        public int ratId { get; set; }
        public string matBh { get; set; }
        public string clMc { get; set; }
        public string clDw { get; set; }
        public string clGg { get; set; }
        public double sqDj { get; set; }
        public double shDj { get; set; }
        public string clLb { get; set; }
        /// <summary>
        /// 材料显示顺序
        /// </summary>
        public int idx { get; set; }

        public double hl { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public int pid { get; set; }

        /// <summary>
        /// The public parameterless constructor keeps the type usable as a generic argument
        /// constrained to new(), such as the T of the readers in ZpsClDbHelper.
        /// </summary>
        public MaterialCompose()
        {

        }
    }
}
