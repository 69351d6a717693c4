/*
 * Root object of the combo data XML: a BeginID attribute plus repeated ComboxData elements, filled
 * in by ComboxDataBll.GetComboxDatas.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace RaldaZa.QD2013.Data.Core.Common
{
    /// <summary>
    /// ComboxDatas
    /// </summary>
    [Serializable]
    public class ComboxDatas
    {
        public ComboxDatas()
        {
            // Starts with an empty list so callers can add to it or loop over it without a null
            // check.
            ComboxData = new List<ComboxData>();
        }

        #region Model
        private string _beginid;
        /// <summary>
        /// BeginID
        /// </summary>
        [XmlAttribute]
        public string BeginID
        {
            set { _beginid = value; }
            get { return _beginid; }
        }
        /// <summary>
        /// ComboxData
        /// </summary>
        [XmlElement]
        public List<ComboxData> ComboxData;
        #endregion Model

    }
}
