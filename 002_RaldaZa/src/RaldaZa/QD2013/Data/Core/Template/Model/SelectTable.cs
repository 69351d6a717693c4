/*
 * Follows the same shape as the property tables. SelectTable carries only string attributes, each
 * defaulting to empty so it is always written out, and SelectTables wraps repeated SelectTable
 * elements under a BeginID attribute.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [System.Serializable]
    public class SelectTable
    {
        private string _id = "";
        private string _tpl_bm = "";
        private string _tpl_type = "";
        private string _tpl_name = "";
        private string _node_id = "";
        private string _remark = "";
        [XmlAttribute]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        [XmlAttribute]
        public string TplBM
        {
            get { return _tpl_bm; }
            set { _tpl_bm = value; }
        }
        [XmlAttribute]
        public string TplType
        {
            get { return _tpl_type; }
            set { _tpl_type = value; }
        }
        [XmlAttribute]
        public string TplName
        {
            get { return _tpl_name; }
            set { _tpl_name = value; }
        }
        [XmlAttribute]
        public string NodeID
        {
            get { return _node_id; }
            set { _node_id = value; }
        }
        [XmlAttribute]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create each row while
        /// reading.
        /// </summary>
        public SelectTable()
        { }
    }
    [System.Serializable]
    public class SelectTables
    {
        private string _begin_id = "";
        /// <summary>
        /// Items serialize in list order as repeated SelectTable children, with no wrapper element
        /// around them.
        /// </summary>
        [XmlElement]
        public List<SelectTable> SelectTable;
        [XmlAttribute]
        public string BeginID
        {
            get { return _begin_id; }
            set { _begin_id = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so an empty container serializes with only its
        /// BeginID attribute.
        /// </summary>
        public SelectTables()
        {
            this.SelectTable = new List<SelectTable>();
        }
    }
}
