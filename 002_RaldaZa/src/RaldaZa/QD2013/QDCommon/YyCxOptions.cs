/*
 * Resolves an icon file path from the yycx.options/MainIconPath element of an XDocument supplied
 * by the caller, once, at construction. The configured value is tried first against the
 * application's startup folder and then against the current province folder. The first combination
 * that names an existing file is kept. The result is exposed read-only and stays an empty string
 * when the document, element or file is missing; any exception during resolution is swallowed.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon.FileOption;
using QDDocument;

namespace RaldaZa.QD2013.QDCommon
{
    public class YyCxOptions
    {
        private XDocument _confDoc;

        /// <summary>
        /// 主项查询图标路径
        /// </summary>
        private string _mainIconPath;

        /// <summary>
        /// 建筑信息价配置加载
        /// </summary>
        /// <param name="confDoc"></param>
        public YyCxOptions(XDocument confDoc)
        {
            _confDoc = confDoc;
            // An empty string, not null, means no icon file was found.
            _mainIconPath = string.Empty;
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
                        XElement configOptionsNode = _confDoc.Root.Element("yycx.options");
                        if (configOptionsNode != null)
                        {
                            XElement mainIconPath = configOptionsNode.Element("MainIconPath");

                            if (mainIconPath != null)
                            {
                                if (!string.IsNullOrEmpty(mainIconPath.Value))
                                {
                                    // Path.Combine returns the second argument unchanged when it
                                    // is rooted, so an absolute configured path is checked as-is
                                    // in both steps.
                                    string path = Path.Combine(Application.StartupPath, mainIconPath.Value);
                                    //加载图片
                                    if (File.Exists(path))
                                    {
                                        _mainIconPath = path;
                                    }
                                    else
                                    {
                                        // Fallback lookup: for example, a value of icons\main.png
                                        // that is missing under the startup folder is looked for
                                        // under the province folder instead.
                                        path = Path.Combine(QdPath.GetCurrentProvincePath(), mainIconPath.Value);

                                        //加载图片
                                        if (File.Exists(path))
                                        {
                                            _mainIconPath = path;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 主项查询图标路径
        /// </summary>
        public string MainIconPath
        {
            get
            {
                // The value is fixed after construction, since there is no setter and no reload.
                return _mainIconPath;
            }

        }


    }
}
