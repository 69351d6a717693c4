/*
 * Abstract bases for loading a list of configuration items, or a single config object, from files.
 * XmlConfigHelper reads a path into an XElement and passes it to the subclass's Load(XElement),
 * which fills Items. Load(path) clears the list first, while LoadExtension adds to it, so
 * extension files must be loaded after the main file.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDCommon
{
    public abstract class XConfigHelper<T>
    {
        List<T> items = new List<T>();
        public List<T> Items { get => items; set => items = value; }

        public abstract void Load(string path);
        public abstract void LoadExtension(string[] paths);
    }

    public abstract class XConfigHelper2<TConfig>
          where TConfig : new()
    {
        protected XConfigHelper2() { }

        /// <summary>
        /// Calls the abstract Load from the base constructor, so the derived override runs before
        /// the derived constructor body.
        /// </summary>
        protected XConfigHelper2(string path) { Load(path); }

        public abstract void Load(string path);

        public TConfig Config { get => config; set => config = value; }
        TConfig config;
    }

    public abstract class XmlConfigHelper<T>
        : XConfigHelper<T>
    {
        public abstract void Load(XElement element);

        public XmlConfigHelper() { }

        public XmlConfigHelper(string path) : base() { }

        public override void Load(string path)
        {
            XElement element = null;

            // A repeat of the previous path returns without clearing or reloading, even if the
            // file has changed since. A missing file still clears Items and is remembered as the
            // last path.
            if (path != this.lastPath)
            {
                this.lastPath = path;

                Items.Clear();

                if (System.IO.File.Exists(path))
                {
                    element = XElementEx.Load(path);

                    Load(element);
                }
            }
        }

        string lastPath;

        public override void LoadExtension(string[] paths)
        {
            if (paths.Length > 0)
            {
                var paths2 = paths;

                for (int i = 0; i < paths2.Length; i++)
                {
                    string path = paths2[i];

                    // Missing files are skipped without notice, and each existing file's items are
                    // appended to Items.
                    if (System.IO.File.Exists(path))
                    {
                        XElement element = XElementEx.Load(path);
                        Load(element);
                    }
                }
            }
        }
    }
}
