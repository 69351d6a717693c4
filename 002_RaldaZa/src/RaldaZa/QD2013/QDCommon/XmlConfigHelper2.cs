/*
 * Holds a TConfig read from an XML file, and leaves the parsing of the loaded element to
 * subclasses through the abstract Load(XElement).
 */
namespace RaldaZa.QD2013.QDCommon
{
    using RaldaZa.Framework.Core;
    using System;
    using System.IO;
    using System.Xml.Linq;

    public abstract class XmlConfigHelper2<TConfig> : XConfigHelper2<TConfig> where TConfig: new()
    {
        private string _path;

        public XmlConfigHelper2()
        {
        }

        public XmlConfigHelper2(string path) : base(path)
        {
        }

        public override void Load(string path)
        {
            if (this._path != path)
            {
                // A fresh instance is set first, so Load(XElement) fills an empty Config, and a
                // missing file leaves defaults.
                this.Config = Activator.CreateInstance<TConfig>();
                this._path = path;
                if (File.Exists(path))
                {
                    this.Load(XElementEx.Load(path));
                }
            }
        }

        public abstract void Load(XElement element);
    }
}
