/*
 * Reads and writes the IncParts flag under the ClHz element of the shared configuration document.
 * Changes are made to the XDocument in memory only, so they persist once the owner saves it.
 */
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// ClHz 选项
    /// </summary>
    public class ClHzOptions
    {
        private XDocument _confDoc = null;

        /// <summary>
        /// The document is kept by reference, so later edits by the setter show up in the caller's
        /// document.
        /// </summary>
        public ClHzOptions(XDocument confDoc)
        {
            _confDoc = confDoc;            
            _Load();
        }

        /// <summary>
        /// 从配置文件中读取设置
        /// </summary>
        private void _Load()
        {
            try
            {
                // Missing root, ClHz or IncParts elements leave the default of false; for example,
                // an IncParts element with text true gives true.
                if (_confDoc != null)
                {
                    XElement mainEle = _confDoc.Root;
                    XElement subEle = null;
                    if (mainEle != null)
                    {
                        subEle = mainEle.Element("ClHz");
                    }
                    if (subEle != null)
                    {
                        XElement ele = subEle.Element("IncParts");
                        if (ele != null)
                        {
                            // A value bool.Parse rejects throws, is caught below, and leaves the
                            // flag false.
                            _incParts = bool.Parse(ele.Value);
                        }
                    }
                }
            }
            catch
            { }           
        }

        private bool _incParts = false;
        /// <summary>
        /// 是否包含“编号-部位”
        /// </summary>
        public bool IncParts
        {
            get { return _incParts; }
            set
            {
                // The field is updated before the XML write, so the property keeps the new value
                // even if the write fails.
                _incParts = value;
                try
                {
                    if (_confDoc != null)
                    {
                        XElement mainEle = _confDoc.Root;
                        XElement subEle = null;
                        if (mainEle != null)
                        {
                            subEle = mainEle.Element("ClHz");
                        }
                        // Missing elements are created so that the later save records the flag.
                        if (subEle == null)
                        {
                            subEle = new XElement("ClHz");
                            // If the document has no root, this throws and the exception is
                            // swallowed, so only the in-memory value changes.
                            _confDoc.Root.Add(subEle);
                        }
                        XElement ele = subEle.Element("IncParts");
                        if (ele == null)
                        {
                            ele = new XElement("IncParts");
                            subEle.Add(ele);
                        }
                        // ToString gives "True" or "False", which bool.Parse in _Load reads back
                        // correctly.
                        ele.Value = value.ToString();                        
                    }
                }
                catch
                { 
                }
            }
        }
    }
}
