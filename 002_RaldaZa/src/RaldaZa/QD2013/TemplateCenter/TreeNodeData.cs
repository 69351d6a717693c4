namespace RaldaZa.QD2013.TemplateCenter
{
    /// <summary>
    /// 树形数据。
    /// </summary>
    public class TreeNodeData
    {
        /// <summary>
        /// 父节点ID。
        /// </summary>
        public string ParentID { get; set; }
        /// <summary>
        /// 节点名称。
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 条件。
        /// </summary>
        public string Condition { get; set; }
        /// <summary>
        /// 节点ＩＤ。
        /// </summary>
        public string ID { get; set; }
    }
}
