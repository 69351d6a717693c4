/*
 * Builds XML layout file paths from a name that each subclass supplies, and saves or restores a
 * layout through two abstract methods that write to or read from an XmlDocument. A path comes from
 * a static delegate when one is set. Otherwise it goes in a shared folder:
 * DefaultTreeGridStorePath, or "Layout" under the application base directory, created when
 * missing. All of the static settings are shared by every subclass. The file and string wrappers
 * catch exceptions and report failure as false, and the generic subclass stores the control the
 * layout belongs to.
 */
using System;
using System.IO;
using System.Xml;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 布局帮助接口类
    /// </summary>
    public interface ILayoutHelper
    {
        /// <summary>
        /// 保存布局
        /// </summary>
        /// <param name="document">数据集</param>
        bool SaveLayout(XmlDocument document);

        /// <summary>
        /// 恢复布局
        /// </summary>
        /// <param name="document">数据集</param>
        bool RestoreLayout(XmlDocument document);

        /// <summary>
        /// 获取默认名称
        /// </summary>
        string GetDefaultName();
    }
    /// <summary>
    /// 布局助手
    /// </summary>
    public abstract class LayoutHelper : ILayoutHelper
    {
        /// <summary>
        /// 默认的网格布局存储路径
        /// </summary>
        public static string DefaultTreeGridStorePath = null;

        /// <summary>
        /// When set, turns a layout file name into the full path that GetDefaultLayoutFile returns.
        /// When null, the shared layout folder is used instead.
        /// </summary>
        public static Func<string, string> GetTreeGridStorePath = null;

        /// <summary>
        /// Does the same job for GetUserLayoutFile. If neither delegate is set, the user file and
        /// the default file are the same path.
        /// </summary>
        public static Func<string, string> GetUserTreeGridStorePath = null;



        /// <summary>
        /// 获取默认布局文件
        /// </summary>
        public virtual string GetDefaultLayoutFile(string ssExt = "")
        {
            // A null name gives an empty string, which the Save and Restore overloads treat as
            // having no file.
            var tmp = GetDefaultName();
            if (tmp != null)
            {
                // Example: the name "OrderGrid" with no suffix gives "OrderGrid.XML".
                var fileName = Path.ChangeExtension(tmp + ssExt, "XML");
                if (GetTreeGridStorePath != null)
                {
                    return GetTreeGridStorePath(fileName);
                }
                else
                {
                    return Path.Combine(GetDefaultLayoutStoredPath(), fileName);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取用户布局文件
        /// </summary>
        public virtual string GetUserLayoutFile(string ssExt = "")
        {
            var tmp = GetDefaultName();
            if (tmp != null)
            {
                // Uses the same file name as the default layout. Only the path delegate can place
                // it somewhere else.
                var fileName = Path.ChangeExtension(tmp + ssExt, "XML");
                if (GetUserTreeGridStorePath != null)
                {
                    return GetUserTreeGridStorePath(fileName);
                }
                else
                {
                    return Path.Combine(GetDefaultLayoutStoredPath(), fileName);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// An empty or null DefaultTreeGridStorePath counts as unset. The folder is checked, and
        /// created if needed, on every call, so callers always get a directory that exists.
        /// </summary>
        protected string GetDefaultLayoutStoredPath()
        {
            string folder = string.IsNullOrEmpty(DefaultTreeGridStorePath) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout") : DefaultTreeGridStorePath;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        /// <summary>
        /// 恢复布局
        /// </summary>
        public bool RestoreLayout()
        {
            // Restores from the user file that SaveLayout writes, and falls back to the default
            // file when the user file is missing or cannot be restored.
            return RestoreLayout(GetUserLayoutFile()) || RestoreLayout(GetDefaultLayoutFile());
        }

        /// <summary>
        /// 存储数据
        /// </summary>
        public bool SaveLayout(bool isYg=false)
        {
            // Saves to the user file, which the parameterless RestoreLayout tries first.
            return SaveLayout(GetUserLayoutFile(),isYg);
        }

        /// <summary>
        /// 工程模型网格布局保存专用
        /// </summary>
        public bool SaveShModelLayout()
        {
            // Adds ".ShModel" to the name before the extension is set, and always passes false for
            // isYg.
            return SaveLayout(GetUserLayoutFile(".ShModel"), false);
        }

        /// <summary>
        /// 恢复布局
        /// </summary>
        public bool RestoreLayout(string xmlFileName)
        {
            XmlDocument document;
            bool restored = false;
            try
            {
                // An empty path or a missing file returns false without calling the subclass, so
                // the parameterless RestoreLayout moves on to the default file.
                if (!string.IsNullOrEmpty(xmlFileName) && File.Exists(xmlFileName))
                {
                    document = new XmlDocument();
                    document.Load(xmlFileName);
                    // The result comes from the subclass. A load or parse exception, or one thrown
                    // by the subclass, is swallowed and also gives false.
                    restored = RestoreLayout(document);
                }
            }
            catch
            {
            }
            return restored;
        }

        /// <summary>
        /// 恢复布局（从xml字符串）
        /// </summary>
        public bool RestoreLayoutFromXml(string xml)
        {
            bool restored = false;
            try
            {
                XmlDocument document = new XmlDocument();
                // Null or malformed XML throws here, is caught, and gives false, and the subclass
                // is never called.
                document.LoadXml(xml);
                restored = RestoreLayout(document);
            }
            catch (Exception)
            {
            }
            return restored;
        }

        /// <summary>
        /// 保存布局
        /// </summary>
        /// <param name="file">全路径</param>
        public virtual bool SaveLayout(string file, bool isYg=false)
        {
            XmlDocument document;
            bool save = false;
            try
            {
                // An empty or null path returns false without building a document.
                if (!string.IsNullOrEmpty(file))
                {
                    document = new XmlDocument();
                    // The file is written only when the abstract SaveLayout reports success.
                    if (SaveLayout(document))
                    {
                        // Overwrites any file already at this path. A failed write is caught below
                        // and gives false.
                        document.Save(file);
                        save = true;
                    }
                }
            }
            catch (Exception ex)
            {
                string ssErrInfo = ex.Message;
            }
            return save;
        }

        /// <summary>
        /// 保存布局(到Xml)
        /// </summary>
        public virtual string SaveLayoutToXml(bool isYg=false)
        {
            // Unlike the file save, this returns the XML whatever the subclass reports, and
            // exceptions are not caught. If the subclass writes nothing, the result is an empty
            // string.
            var document = new XmlDocument();
            SaveLayout(document);
            return document.InnerXml;
        }

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static LayoutHelper()
        {
            DefaultTreeGridStorePath = null;
            GetTreeGridStorePath = null;
            GetUserTreeGridStorePath = null;
        }

        /// <summary>
        /// 栏目的宽度比例
        /// </summary>
        public static double ColumnWidthRatio = 1;

        /// <summary>
        ///  保存布局
        /// </summary>
        /// <param name="document">数据集</param>
        public abstract bool SaveLayout(XmlDocument document);

        /// <summary>
        /// 恢复布局
        /// </summary>
        /// <param name="document">数据集</param>
        public abstract bool RestoreLayout(XmlDocument document);

        /// <summary>
        /// 获取默认名称
        /// </summary>
        public abstract string GetDefaultName();


    }
    /// <summary>
    /// 布局帮助类
    /// </summary>
    public abstract class LayoutHelper<T> : LayoutHelper where T : class
    {
        /// <summary>
        /// The control that subclasses read from and write to. It is set only by the constructor
        /// and is not checked for null.
        /// </summary>
        internal T Grid;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LayoutHelper(T grid)
        {
            this.Grid = grid;
        }
    }
}
