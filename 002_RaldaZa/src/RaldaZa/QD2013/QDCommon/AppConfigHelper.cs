/*
 * Loads Conf.xml from the application startup folder into one shared XDocument and hands that same
 * document to the YyCx, ClHz and FbFx option objects, creating each one on first request. The
 * document is loaded once, either when the type is first used or by a later getter call if no file
 * had been loaded yet. Option objects edit the shared document in memory, and nothing reaches disk
 * until Save is called.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 应用程序配置帮助类
    /// </summary>
    public class AppConfigHelper
    {       
        /// <summary>
        /// 是否已经加载配置文档
        /// </summary>
        static private bool _hasLoaded = false;
        /// <summary>
        /// 配置文档
        /// </summary>
        static private System.Xml.Linq.XDocument _confDoc = null;

        /// <summary>
        /// Cached option objects, each built once on first access and then returned on every later
        /// call.
        /// </summary>
        static private YyCxOptions _yyCxOptions = null;
        static private ClHzOptions _clHzOptions = null;
        static private FbFxOptions _fbFxOptions = null;

        static AppConfigHelper()
        {
            // Field initializers have already run here, so this always attempts the load on first
            // use of the type.
            if (!_hasLoaded)
            {
                _Load();
            }
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:丢失范围之前释放对象", Justification = "<挂起>")]
        static private void _Load()
        {
            // All exceptions are swallowed, so a missing or malformed file leaves the default
            // settings in place instead of failing type initialization.
            try
            {
                string appPath = System.Windows.Forms.Application.StartupPath;
                string cfgPath = Path.Combine(appPath, "Conf.xml");
                if (File.Exists(cfgPath))
                {
                    _confDoc = XDocument.Load(cfgPath);
                    // This is set only after a successful parse, so a missing or unreadable file
                    // makes each option getter retry the load.
                    _hasLoaded = true;
                    if (_confDoc != null)
                    {
                        XElement mainEle = _confDoc.Root;
                        if (mainEle != null)
                        {
                            XAttribute canSaveAs = mainEle.Attribute("canSaveAs");
                            if (canSaveAs != null)
                            {
                                // bool.Parse ignores case, so "true" and "True" both work; any
                                // other text throws, is swallowed, and leaves DocCanSaveAs false.
                                AppConfigHelper.DocCanSaveAs
                                    = bool.Parse(canSaveAs.Value);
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
        /// 保存配置
        /// </summary>
        static public void Save()
        {
            // Nothing is written if no file was loaded; otherwise Conf.xml is overwritten with any
            // edits the option objects made, and write errors are not caught.
            if (_confDoc != null)
            {
                string appPath = System.Windows.Forms.Application.StartupPath;
                string cfgPath = Path.Combine(appPath, "Conf.xml");
                _confDoc.Save(cfgPath);
            }            
        }

        /// <summary>
        /// 文档是否可以另存
        /// </summary>
        static public bool DocCanSaveAs { get; set; }
        /// <summary>
        /// YyCx 选项
        /// </summary>
        static public YyCxOptions YyCxOptions
        {
            get
            {
                // A load is retried here so that options requested after a failed first attempt
                // can still see the file.
                if (!_hasLoaded)
                {
                    _Load();
                }
                // The object is built even when _confDoc is null, in which case it is given a null
                // document.
                if (_yyCxOptions == null)
                {              
                    _yyCxOptions = new YyCxOptions(_confDoc);
                }
                return _yyCxOptions;
            }            
        }
        /// <summary>
        /// ClHz 选项
        /// </summary>
        static public ClHzOptions ClHzOptions
        {
            get
            {
                if (!_hasLoaded)
                {
                    _Load();
                }
                if (_clHzOptions == null)
                {
                    _clHzOptions = new ClHzOptions(_confDoc);
                }
                return _clHzOptions;
            }
        }
        
        /// <summary>
        /// 分部分项规则选项
        /// </summary>
        static public FbFxOptions FbFxOptions
        {
            get
            {
                if (!_hasLoaded)
                {
                    _Load();
                }
                if (_fbFxOptions == null)
                {
                    _fbFxOptions = new FbFxOptions(_confDoc);
                }
                return _fbFxOptions;
            }
        }
    }
}
