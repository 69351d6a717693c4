/*
 * Holds one work feature as a name and content string pair, each behind a property that stores any
 * value, null included, unchecked.
 */
namespace 工作特征和工作内容
{
    /// <summary>
    /// 工作特征
    /// </summary>
    public class WorkFeature
    {
        private string name;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Backs Content and stays null until assigned.
        /// </summary>
        private string contnet;

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return contnet; }
            set { contnet = value; }
        }
    }
}
