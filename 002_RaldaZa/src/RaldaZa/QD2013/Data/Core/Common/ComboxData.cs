/*
 * Holds one choice of a combo list: an ID, the text shown for it and the ID of its parent entry,
 * so choices can form a tree. All three are written as XML attributes, and a ComboxDatas holds a
 * list of them.
 */
using System;
using System.Xml.Serialization;
namespace RaldaZa.QD2013.Data.Core.Common
{
    /// <summary>
    /// ComboxData
    /// </summary>
    [Serializable]
    public class ComboxData
    {
        public ComboxData()
        {
        }

        #region Model
        private string _id;
        private string _text;
        /// <summary>
        /// Stays null until set.
        /// </summary>
        private string _parentid;
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute]
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 显示值
        /// </summary>
        [XmlAttribute]
        public string Text
        {
            set { _text = value; }
            get { return _text; }
        }
        /// <summary>
        /// 父节点ID
        /// </summary>
        [XmlAttribute]
        public string ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }
        #endregion Model

    }
}
