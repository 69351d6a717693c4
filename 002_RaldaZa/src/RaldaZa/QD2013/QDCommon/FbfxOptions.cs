/*
 * Holds one option, a separator string, that is read from and written back to the
 * fbfx.options/defaultzjfs element of an XDocument supplied by the caller. The constructor keeps
 * the document reference and loads the value once. The setter then edits that same document in
 * memory, so writes are visible to whoever holds the document and reach disk only if that holder
 * saves it. Any exception during loading or writing is swallowed, and the current value stays in
 * place.
 */
using QDDocument;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public class FbFxOptions
    {
        private XDocument _confDoc;

        /// <summary>
        /// 定额组成分割标识符
        /// </summary>
        private string _defaultZjfs;

        /// <summary>
        /// 定额组成配置文件加载
        /// </summary>
        /// <param name="confDoc"></param>
        public FbFxOptions(XDocument confDoc)
        {
            _confDoc = confDoc;
            // Fallback used when the document, its root or the element is absent; for example, a
            // document with only an empty root keeps "|".
            _defaultZjfs = "|";
            loadInfo();
        }


        private void loadInfo()
        {
            try
            {
                if (_confDoc != null)
                {
                    if (_confDoc.Root != null)
                    {
                        XElement configOptionsNode = _confDoc.Root.Element("fbfx.options");
                        if (configOptionsNode != null)
                        {
                            //zjfs
                            XElement zjfsNode = configOptionsNode.Element("defaultzjfs");
                            // An element that exists but is empty replaces the default with an
                            // empty string.
                            if (zjfsNode != null) _defaultZjfs = (string)zjfsNode.Value;


                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        public string DefZjFs
        {
            get
            {
                return _defaultZjfs;
            }
            set
            {
                // The field is updated before the document is touched, so the getter returns the
                // new value even if the document is null or the write throws.
                _defaultZjfs = value;
                try
                {
                    if (_confDoc != null)
                    {
                        if (_confDoc.Root != null)
                        {
                            //fbfx.options
                            XElement configOptionsNode = _confDoc.Root.Element("fbfx.options");
                            // Missing parent and child elements are created on demand, so setting
                            // the value on a bare root produces fbfx.options/defaultzjfs.
                            if (configOptionsNode == null)
                            {
                                configOptionsNode = new XElement("fbfx.options");
                                _confDoc.Root.Add(configOptionsNode);
                            }

                            XElement zxlsNode = configOptionsNode.Element("defaultzjfs");
                            if (zxlsNode == null)
                            {
                                zxlsNode = new XElement("defaultzjfs");
                                configOptionsNode.Add(zxlsNode);
                            }
                            zxlsNode.Value = value;
                        }
                    }
                }
                catch
                {
                }

            }
        }


    }
}
