/*
 * Loads a TConfig by deserializing an XML file into a freshly created instance. It skips all work
 * when asked again for the path it loaded last.
 */
namespace RaldaZa.QD2013.QDCommon
{
    using RaldaZa.Framework.Serialization;
    using System;
    using System.IO;

    public abstract class XmlAutoConfigHelper<TConfig> : XConfigHelper2<TConfig> where TConfig: new()
    {
        private string _path;

        public XmlAutoConfigHelper()
        {
        }

        public XmlAutoConfigHelper(string path) : base(path)
        {
        }

        public override void Load(string path)
        {
            // Asking again for the last path returns early, so later edits to that file on disk
            // are not read. A first call with null also does nothing, since _path starts as null.
            if (this._path != path)
            {
                this._path = path;
                // Config is replaced before the existence check, so a missing file or empty path
                // leaves default values rather than the previous file's.
                this.Config = Activator.CreateInstance<TConfig>();
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    using (XDocSerializer serializer = new XDocSerializer())
                    {
                        using (FileStream stream = new FileStream(path, FileMode.Open))
                        {
                            serializer.Deserialize(stream, this.Config);
                        }
                    }
                }
            }
        }
    }
}
