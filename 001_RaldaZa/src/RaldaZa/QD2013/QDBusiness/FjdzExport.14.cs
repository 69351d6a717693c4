/*
 * Builds a nested ledger from a unit project tree. The outer key is a name, the middle key is a
 * fee item key or a ration code, and the inner key is a ration code. ZktzNoFlag walks the tree
 * once to map each distinct non-empty ration to its GetZylb category. It then walks the tree again
 * to fill the taizhang entry for jlmc. InitSgfTj returns an empty three-level dictionary that
 * _initSgf fills.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Model;

using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {

        public Dictionary<string, Dictionary<string, Dictionary<string, string>>> InitSgfTj(Dwgc sgfDwgc)
        {
            Dictionary<string, Dictionary<string, Dictionary<string, string>>> sgfTz = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            _initSgf(sgfTz, sgfDwgc);
            return sgfTz;
        }

        /// <summary>
        /// 展开台账
        /// </summary>
        public void ZktzNoFlag(Dwgc xzgcglDwgc, Dictionary<string, Dictionary<string, Dictionary<string, string>>> taizhang, string jlmc)
        {
            // Caches the category for each ration code, so GetZylb runs once per distinct code;
            // repeats are skipped at the ContainsKey check.
            Dictionary<string, string> rations = new Dictionary<string, string>();
            TravelAction.TravelXzgcSingle(xzgcglDwgc, (dwgc) =>
            {
                string ration;

                if (string.IsNullOrEmpty(dwgc.Info.Ration)) return;

                if (rations.ContainsKey(dwgc.Info.Ration)) return;

                ration = GetZylb(dwgc.Info.Ration);
                rations.Add(dwgc.Info.Ration, ration);

            });

            Dictionary<string, Dictionary<string, string>> sgfs = new Dictionary<string, Dictionary<string, string>>();
            // An existing entry is reused, so repeated calls with the same jlmc add to one
            // dictionary instead of replacing it.
            if (!taizhang.ContainsKey(jlmc))
            {
                taizhang[jlmc] = sgfs;
            }
            else
            {
                sgfs = taizhang[jlmc];
            }
            TravelAction.Travel(xzgcglDwgc, (dwgc) =>
            {

                // This checks only the current unit's template. The return leaves this unit's
                // callback on a match, so its fee items are not recorded.
                foreach (var ration in rations)
                {
                    //存放 关键字 和 费用
                    Dictionary<string, string> dict;
                    // This runs before the match check, so each visited unit ensures an entry
                    // exists for every cached ration, not only its own.
                    if (!sgfs.ContainsKey(ration.Key ?? ""))
                    {
                        dict = new Dictionary<string, string>();
                        sgfs[ration.Key ?? ""] = dict;
                    }
                    else
                    {
                        dict = sgfs[ration.Key ?? ""];
                    }
                    if (ration.Key != dwgc.Info.Ration) continue;
                    // On a category match, or when DestZyType is "不拆分", the marker key is written
                    // and this unit's fee items are skipped.
                    if (Equals(ration.Value, Option.DestZyType))
                    {
                        dict["());"] = "";
                        return;
                    }
                    else if (Equals(Option.DestZyType, "不拆分"))
                    {
                        dict["\");"] = "";
                        return;
                    }
                }
                foreach (var fyTableList in dwgc.Info.FyTables)
                {
                    foreach (var fyItem in fyTableList.Value.FyItems)
                    {
                        if (fyItem.IsDef) continue;
                        string key = fyItem.Key ?? "";
                        if (!sgfs.ContainsKey(key)) sgfs[key] = new Dictionary<string, string>();
                        // The value is stored as sgfs[K][A] for fee key K and ration A. A later
                        // unit with the same K and A overwrites it.
                        sgfs[key][dwgc.Info.Ration ?? ""] = fyItem.BL.ToFormatString();
                    }
                }
            });
        }
    }
}
