
/*
 * Holds one file-tree entry: a display name, the release id it maps to, and two further string
 * fields, LB and Tag.
 */
namespace RaldaZa.QD2013.QDBusiness.企业数据
{
    public class FileTreeModel
    {
        public string LB { get; set; }
        public string Tag { get; set; }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 对应id
        /// </summary>
        public string ReleaseId { get; set; }
    }
}
