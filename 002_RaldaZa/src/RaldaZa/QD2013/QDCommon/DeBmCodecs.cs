/*
 * Builds an in-memory lookup from a key string to a DeInfo record by reading an XML file once in
 * the constructor, which callers then query with GetDeInfo. LoadFile reads child elements and
 * attributes whose names come from the LoaderStr.logger1 table plus a literal "newBh" attribute.
 * Entries missing either the key or newBh are skipped. Only the first record per key is kept, and
 * a missing file simply leaves the lookup empty.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    public class DeBmCodeHelper
    {
        private readonly Dictionary<string, DeInfo> _BmCodecs;

        public DeBmCodeHelper(string file)
        {
            _BmCodecs = new Dictionary<string, DeInfo>();
            LoadFile(file);
        }

        public DeInfo GetDeInfo(string bm)
        {
            // Both an empty key and an unknown key yield null, so every caller has to null-check
            // the result.
            if (string.IsNullOrEmpty(bm) || !_BmCodecs.ContainsKey(bm))
                return null;
            return _BmCodecs[bm];
        }

        #region Load

        private void LoadFile(string file)
        {
            string strDeBm;
            string strNewBh;
            DeInfo deInfo;
            _BmCodecs.Clear();
            // If the file does not exist, no exception is raised and every later lookup returns
            // null.
            if (System.IO.File.Exists(file))
            {
                foreach (XElement current in XElementEx.Load(file).Elements(LoaderStr.logger1[0x42AF]))
                {
                    strDeBm = current.AttribAsString(LoaderStr.logger1[0x42BD]);
                    strNewBh = current.AttribAsString("newBh");
                    if (string.IsNullOrEmpty(strDeBm))
                        continue;
                    if (string.IsNullOrEmpty(strNewBh))
                        continue;
                    // The first element for a key wins and later duplicates are ignored, which
                    // also keeps Dictionary.Add from throwing on a repeated key.
                    if (!_BmCodecs.ContainsKey(strDeBm))
                    {
                        deInfo = new DeInfo(strNewBh,
                            current.AttribAsString(LoaderStr.logger1[0x42ED]),
                            current.AttribAsString(LoaderStr.logger1[0x42FB]),
                            current.AttribAsString(LoaderStr.logger1[0x4309]),
                            current.AttribAsString(LoaderStr.logger1[0x4317]));

                        _BmCodecs.Add(strDeBm, deInfo);
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries newBh together with four further attribute values, stored in the order the loader
    /// passes them.
    /// </summary>
    public class DeInfo
    {
        public DeInfo(string anewBh, string anewMc, string anewDw, string aoldMc, string aoldDw)
        {
            this.newBh = anewBh;
            this.newMc = anewMc;
            this.newDw = anewDw;
            this.oldMc = aoldMc;
            this.oldDw = aoldDw;
        }

        public string newBh { get; set; }

        public string newMc { get; set; }

        public string newDw { get; set; }

        public string oldMc { get; set; }

        public string oldDw { get; set; }

    }
}
