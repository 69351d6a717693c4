/*
 * Builds one shared list of BaseLibrary entries on first use, from the resource info found under
 * each resource path, and offers filtered views of it. ResPaths yields the current province folder
 * under the application base directory, followed by each distinct extended-province path. InitLibs
 * loads each path's DBInfo records through ResourceInfo.LoadResInfos and copies them into
 * BaseLibrary objects. Every lookup goes through the ResourceBaseLibrarys property, which calls
 * InitLibs first, so the list is filled once and then reused. Most finders return deferred LINQ
 * queries that filter the list by TypeName, ProjectName or an ID prefix.
 */
using System;

using System.Collections.Generic;

using System.Linq;


using System.IO;

using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;

using RaldaZa.QD2013.Data.Resources.ComposeResource;

using RaldaZa.QD2013.QDCommon;



namespace RaldaZa.QD2013.DataCenter

{
    /// <summary>

    /// 计价中心

    /// </summary>

    public static class QdDataCenter

    {

        /// <summary>

        /// 初始化

        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void Init()

        {

            // Libraries are loaded before DataCenterCache.Init runs; a repeated Init does not
            // reload them, because InitLibs returns early once the list exists.
            InitLibs();

            DataCache.DataCenterCache.Init();

        }



        /// <summary>

        /// 所有资源路径

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static List<string> ResPaths()

        {

            List<string> paths = new List<string>();

            // The current province folder is built from the application base directory, a fixed
            // subfolder name and AppSetting.CurProvince, and it always comes first, so its
            // libraries are loaded before those of extended provinces.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(156602), AppSetting.CurProvince);

            paths.Add(path);

            foreach (KeyValuePair<string, string> province in AppSetting.ExtendedProvinces)

            {

                // Each extended province contributes its dictionary value directly as a path,
                // without combining it with the base directory.
                path = province.Value;

                // List.Contains compares strings ordinally and case-sensitively, so only an exact
                // repeat of an earlier path is skipped; the same folder spelled differently is
                // loaded twice.
                if (!paths.Contains(path))

                {

                    paths.Add(path);

                }

            }

            return paths;

        }



        /// <summary>

        /// 所有计算库

        /// </summary>

        public static List<BaseLibrary> ResourceBaseLibrarys

        {

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            get

            {

                // Every access calls InitLibs; after the first fill that costs only a null check.
                InitLibs();

                return resourceLibrarys;

            }

        }



        /// <summary>
        /// Null until InitLibs first runs; from then on it holds the same list instance, since
        /// nothing here clears or replaces it.
        /// </summary>
        private static List<BaseLibrary> resourceLibrarys;



        /// <summary>

        /// 初始化库

        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void InitLibs()

        {

            // The null check makes loading happen once; the list is assigned before the loop, so
            // if LoadResInfos throws part-way, the entries added so far remain and later calls do
            // not retry.
            if (resourceLibrarys != null)

            {

                return;

            }

            resourceLibrarys = new List<BaseLibrary>();

            foreach (string resPath in ResPaths())

            {

                foreach (DBInfo info in ResourceInfo.LoadResInfos(resPath))

                {

                    // The library is added before its fields are set; the list holds the same
                    // reference, so the assignments below still show up in it.
                    BaseLibrary library = new BaseLibrary();

                    resourceLibrarys.Add(library);

                    library.BH = info.BH;

                    library.DataName = info.DataName;

                    library.ID = info.ID;

                    library.IsUserAdded = info.IsUserAdded;

                    library.ListingDb = info.ListingDB;

                    library.MaterialDb = info.MaterialDB;

                    library.Path = info.Path;

                    library.ProjectName = info.ProjectName;

                    library.RationDb = info.RationDB;

                    library.ReleDate = info.ReleDate;

                    library.ResourceType = info.ResourceType;

                    library.Specialty = info.Specialty;

                    library.State = info.State;

                    library.TemplateKind = info.TemplateKind;

                    library.TypeName = info.TypeName;

                    // TypeSort is stored in its string form.
                    library.TypeSort = info.TypeSort.ToString();

                    library.ValuModel = info.ValuModel;

                    library.Ver = info.Ver;

                    // Name and NameNoExt come from the file path; for example a Path of
                    // "res\abc.db" gives Name "abc.db" and NameNoExt "abc", and GetLibrary matches
                    // against these two.
                    library.Name = Path.GetFileName(info.Path);

                    library.NameNoExt = Path.GetFileNameWithoutExtension(info.Path);

                    library.PayTaxMode = info.PayTaxMode;

                }

            }

        }



        /// <summary>

        /// 根据指定的名称 查找计算库

        /// </summary>

        /// <param name="name"></param>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static BaseLibrary GetLibrary(string name)

        {

            // An exact file-name match wins; only if none is found is the name compared without
            // extension, so "abc" finds the "abc.db" entry. The first match in load order is
            // taken, and null is returned when neither form matches.
            BaseLibrary library = ResourceBaseLibrarys.FirstOrDefault(p => p.Name == name);

            if (library == null)

            {

                library = ResourceBaseLibrarys.FirstOrDefault(p => p.NameNoExt == name);

            }

            return library;

        }



        /// <summary>

        /// 获取材料类计算库

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetMaterialLibrary()

        {

            // TypeName is compared with a fixed string from the shared string lookup; the query is
            // deferred, so it reads the list when it is enumerated.
            return ResourceBaseLibrarys.Where(p => p.TypeName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159064));

        }



        /// <summary>
        /// Uses the same lookup key as GetPriceMaterialLibrarys, so both methods return the same
        /// libraries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetXxjMaterialLibrary()

        {

            return ResourceBaseLibrarys.Where(p => p.TypeName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8204));

        }



        /// <summary>

        /// 获取信息价计算库

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetPriceMaterialLibrarys()

        {

            return ResourceBaseLibrarys.Where(p => p.TypeName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8204));

        }



        /// <summary>

        /// 获取清单计算库

        /// </summary>

        /// <param name="projectName"></param>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetListingLibrary(string projectName = null)

        {

            if (string.IsNullOrEmpty(projectName))

            {

                // A null or empty projectName returns every library of this type; otherwise
                // ProjectName must match exactly.
                return ResourceBaseLibrarys.Where(p => p.TypeName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159074));

            }

            return ResourceBaseLibrarys.Where(p => p.TypeName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159074) && p.ProjectName == projectName);

        }



        /// <summary>

        /// 遍历清单简单计价类计算库,获取库Guid

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetListingGuidLibrary()

        {

            // Entries with a null or empty ID are dropped before StartsWith is called, so the
            // prefix test never runs on a null ID.
            return ResourceBaseLibrarys.Where(p => !string.IsNullOrEmpty(p.ID) && p.ID.StartsWith(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159084)));

        }

        /// <summary>

        /// 获取定额库

        /// </summary>

        /// <param name="projectName"></param>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetRationLibrary(string projectName = null)

        {

            if (string.IsNullOrEmpty(projectName))

            {

                // Same rule as the listing finder: with no projectName, every ration-type library
                // is returned.
                return ResourceBaseLibrarys.Where(p => p.TypeName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159096));

            }

            return ResourceBaseLibrarys.Where(p => p.TypeName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159096) && p.ProjectName == projectName);

        }



        /// <summary>

        /// 获取定额库

        /// </summary>

        /// <param name="projectName"></param>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetRationLibraryByProjectName(string projectName)

        {

            // Unlike GetRationLibrary, a null projectName here keeps only the libraries whose
            // ProjectName is null, not all of them.
            return GetRationLibrary(null).Where(p => p.ProjectName == projectName);

        }



        /// <summary>

        /// 获取所有的定额计算库名称

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static string[] GetRationLibraryNames(string projectName)

        {

            // DataName values come out in load order and may repeat if two libraries share a name.
            return GetRationLibraryByProjectName(projectName).Select(p => p.DataName).ToArray();

        }



        /// <summary>

        /// 获取所有的定额计算库名称

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static string[] GetRationLibraryNames()

        {

            List<string> names = new List<string>();

            // Each configured province is used as a project name; names are appended in
            // AppSetting.Provinces order, so a province listed twice adds its names twice.
            foreach (string province in AppSetting.Provinces)

            {

                IEnumerable<BaseLibrary> libraries = GetRationLibraryByProjectName(province);

                // Count() enumerates the filtered query, and Select then enumerates it a second
                // time.
                if (libraries != null && libraries.Count() > 0)

                {

                    names.AddRange(libraries.Select(p => p.DataName));

                }

            }

            return names.ToArray();

        }



        /// <summary>

        /// 获取模板库

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetTemplateLibrary()

        {

            // Same null-safe ID prefix test as GetListingGuidLibrary, with a different fixed
            // prefix.
            return ResourceBaseLibrarys.Where(p => !string.IsNullOrEmpty(p.ID) && p.ID.StartsWith(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159106)));

        }



        /// <summary>

        /// 获取模板类别库

        /// </summary>

        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static IEnumerable<BaseLibrary> GetTemplateKindLibrary()

        {

            // Same null-safe ID prefix test again, with its own fixed prefix.
            return ResourceBaseLibrarys.Where(p => !string.IsNullOrEmpty(p.ID) && p.ID.StartsWith(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159118)));

        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static string GetDefRationMatName(string ration)

        {

            // Takes the first ration library whose DataName equals the argument; an empty string
            // is returned if none exists.
            BaseLibrary rationLibrary = GetRationLibrary(null).FirstOrDefault(p => p.DataName == ration);

            if (rationLibrary == null)

            {

                return string.Empty;

            }

            // Only the file name of MaterialDb is used, so the folder part is ignored, and
            // GetLibrary also accepts a match without the extension.
            BaseLibrary materialLibrary = GetLibrary(Path.GetFileName(rationLibrary.MaterialDb));

            if (materialLibrary == null)

            {

                return string.Empty;

            }

            // The result is the material library's file name with extension; an empty string means
            // that either lookup failed.
            return materialLibrary.Name;

        }

    }

}
