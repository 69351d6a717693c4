/*
 * Reads MaterialData records from the XML file at Path, or at a given path, and returns null when
 * the path is empty or the file is missing. The reader's ToSimpleList gets two lambdas. The first
 * renames five incoming names before mapping. The second returns false for records with no MC, and
 * fills DJ, PYM and LB when they are blank.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using System.Collections.Generic;
using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    public partial class InfoPrice
    {
        public string Dq { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }

        public List<MaterialData> LoadFromXml()
        {
            // Delegates to the overload, so a null or missing Path yields null rather than an
            // exception.
            return LoadFromXml(Path);
        }

        public List<MaterialData> LoadFromXml(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }

            using (var r = Framework.Core.XXmlReaderEx.Load(path))
            {
                return r.ToSimpleList<MaterialData>(p =>
                {
                    // Five names are rewritten, e.g. BGS61 becomes BGS03 and JJJS becomes XN1; any
                    // other name passes through unchanged.
                    if (p == "BGS61")
                    {
                        return "BGS03";
                    }
                    else if (p == "BGS62")
                    {
                        return "BGS04";
                    }
                    else if (p == "JJJS")
                    {
                        return "XN1";
                    }
                    else if (p == "JJGL")
                    {
                        return "XN2";
                    }
                    else if (p == "JJYL")
                    {
                        return "XN3";
                    }
                    else
                    {
                        return p;
                    }
                },
                mat =>
                {
                    if (string.IsNullOrEmpty(mat.MC))
                    {
                        return false;
                    }
                    // A zero DJ is replaced by SQDJ; a nonzero DJ is kept.
                    if (mat.DJ.IsEqZero())
                    {
                        mat.DJ = mat.SQDJ;
                    }
                    if (string.IsNullOrEmpty(mat.PYM))
                    {
                        // string.Format turns a null GG into an empty string, so PYM then comes
                        // from MC alone.
                        mat.PYM = RaldaZa.QD2013.Data.Common.Utils.PinYinHelper.FirstLetterGo(string.Format("{0}{1}", mat.MC, mat.GG));
                    }
                    if (string.IsNullOrEmpty(mat.LB))
                    {
                        mat.LB = ClUtils.GetClLbByDw(mat.DW, "钢筋");
                    }
                    return true;
                });
            }
        }
    }
}
