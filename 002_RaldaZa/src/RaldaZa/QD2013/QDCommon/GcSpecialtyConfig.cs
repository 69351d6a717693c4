/*
 * Loads a settings XML file once, in the static constructor, into three in-memory lists and then
 * answers lookups against them. The lists are specialties from the main file, specialties from
 * each extended province's copy of that file, and rations from both. The public methods read these
 * lists without reloading. Most take the first item in list order whose Ext, StoredDir, Name or
 * ration list matches, and fall back to null, an empty string or a caller-given default.
 * Specialties pair a file extension with a storage folder under the project file path, a code and
 * review extensions; rations pair a name with a specialty, an extension and an image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 规范工程配置类（原本想整合工程类型配置、专业配置、规范配置到一起，但后面项目改了再改）
    /// </summary>
    public static partial class GcSpecialtyConfig
    {
        /// <summary>
        /// 工程分类(最新的工程规范，与造价管理无关)，用于整理工程文档到指定的文件夹下
        /// </summary>
        private static readonly List<GcSpecialty> _gcSpecialties;

        /// <summary>
        /// 增加其他市的规范类型
        /// </summary>
        private static readonly List<GcSpecialty> _otherGcSpecialties;

        /// <summary>
        /// 工程规范明细(定义造价管理相关结构)
        /// </summary>
        private static readonly List<GcRation> _gcRations;

        /// <summary>
        /// Runs once, before the first use of any member. The lists must exist before
        /// LoadSpecialtyRation fills them, so they are created first.
        /// </summary>
        static GcSpecialtyConfig()
        {
            _gcSpecialties = new List<GcSpecialty>();
            _otherGcSpecialties = new List<GcSpecialty>();
            _gcRations = new List<GcRation>();
            LoadSpecialtyRation();
        }

        public static List<GcSpecialty> GetSpecialty()
        {
            // Sorts the shared list in place using GcSpecialty's own ordering and returns that
            // same list rather than a copy, so changes made by a caller affect every later lookup.
            _gcSpecialties.Sort();
            return _gcSpecialties;
        }

        /// <summary>
        /// 获取工程定额（增加省份县的专业分类）
        /// </summary>
        /// <returns></returns>
        public static List<GcSpecialty> GetExtendedSpecialty()
        {
            // Holds only the specialties read from the extended province files; the lookups by Ext
            // and StoredDir below search the main list instead.
            _otherGcSpecialties.Sort();
            return _otherGcSpecialties;
        }

        #region Method of Config

        private static void LoadSpecialtyRation()
        {
            // Only the main specialty list and the ration list are emptied here; the extended
            // specialty list is filled further down without being cleared first.
            _gcSpecialties.Clear();
            _gcRations.Clear();

            string xmlFile = QdPath.GetSpecialtySettingFile();
            // With no settings file, every list stays empty, so each lookup returns its null,
            // empty or default value.
            if (!File.Exists(xmlFile)) return;

            try
            {
                // Any exception from here on, including one from loading an extended province
                // file, is logged by the catch below and ends loading; items already added stay in
                // the lists.
                XElement root = XElementEx.Load(xmlFile);
                XElement specialties = root.Element("Specialty");
                if (specialties != null)
                {
                    foreach (var x in specialties.Elements("Item"))
                    {
                        var specialty = ParseSpecialty(x);
                        _gcSpecialties.Add(specialty);
                    }
                }

                // Each entry maps a province key to a directory, and that directory is expected to
                // hold a file with the same name as the main settings file.
                if (AppSetting.ExtendedProvinces.Count > 0)
                {
                    // 添加额外的专业
                    foreach (var area in AppSetting.ExtendedProvinces)
                    {
                        var dir = area.Value;
                        var extended = Path.Combine(dir, Path.GetFileName(xmlFile));
                        var xExtended = XElementEx.Load(extended);
                        var xSpecialty = xExtended.Element("Specialty");
                        var xRation = xExtended.Element("Ration");
                        if (xSpecialty != null)
                        {
                            foreach (var x in xSpecialty.Elements("Item"))
                            {
                                var specialty = ParseSpecialty(x);
                                // The province key tags each extended specialty so that entries
                                // from different provinces can be told apart in the shared
                                // extended list.
                                specialty.Province = area.Key;
                                _otherGcSpecialties.Add(specialty);
                            }
                        }

                        // Extended rations go into the same ration list as the main file's
                        // rations, and they are added before the main ones. A Find by Name
                        // therefore returns an extended province's ration first when both define
                        // the same name.
                        if (xRation != null)
                        {
                            foreach (var x in xRation.Elements("Item"))
                            {
                                var ration = new GcRation()
                                {
                                    Name = x.AttribAsString("Name"),
                                    Specialty = x.AttribAsString("Specialty"),
                                    ImageSrc = x.AttribAsString("ImageSrc"),
                                    Visible = x.AttribAs("Visible", false),
                                    Ext = x.AttribAsString("Ext")
                                };
                                _gcRations.Add(ration);
                            }
                        }
                    }
                }

                //工程规范明细
                var rations = root.Element("Ration");
                // Main-file rations are read last, after all extended province files have been
                // processed.
                if (rations != null)
                {
                    foreach (var x in rations.Elements("Item"))
                    {
                        var ration = new GcRation()
                        {
                            Name = x.AttribAsString("Name"),
                            Specialty = x.AttribAsString("Specialty"),
                            ImageSrc = x.AttribAsString("ImageSrc"),
                            Visible = x.AttribAs("Visible", false),
                            Ext = x.AttribAsString("Ext")
                        };
                        _gcRations.Add(ration);
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged, so a faulty settings file leaves the configuration
                // partly or wholly empty rather than stopping the program.
                LogHelper.LogError(exception);
            }
        }

        #endregion Method of Config

        #region Method of Get

        /// <summary>
        /// 获取项目文件名过滤器（这是用于项目文档分选用的）
        /// </summary>
        /// <returns></returns>
        public static string GetNormalProjectFilter()
        {
            var extFilter = "";
            if (_gcSpecialties != null && _gcSpecialties.Count > 0)
            {
                foreach (var specialty in _gcSpecialties)
                {
                    if (!string.IsNullOrEmpty(specialty.Ext))
                    {
                        if (string.IsNullOrEmpty(extFilter))
                        {
                            extFilter = string.Format("*{0}", specialty.Ext);
                        }
                        else
                        {
                            // The patterns are joined by ";": ".a" and ".b" give "*.a;*.b".
                            extFilter = string.Format("{0};{1}", extFilter, string.Format("*{0}", specialty.Ext));
                        }
                    }
                }
                if (!string.IsNullOrEmpty(extFilter))
                {
                    // A file dialog's filter, its description and its patterns, e.g. "*.a;*.b|*.a;*.b".
                    // When no specialty has an Ext, the result stays "".
                    extFilter = string.Format("{0}|{1}", extFilter, extFilter);
                }
            }
            return extFilter;
        }

        /// <summary>
        /// 获取项目文件名过滤器-审核公司
        /// </summary>
        /// <returns></returns>
        public static string GetShenHeProjectFilter()
        {
            var extFilter = "";
            // Returns "" when there are no specialties or none has a Sh_Ext value.
            if (_gcSpecialties == null || _gcSpecialties.Count <= 0) return extFilter;

            foreach (var specialty in _gcSpecialties)
            {
                // Specialties without a review extension are skipped rather than adding an empty
                // piece.
                if (string.IsNullOrEmpty(specialty.Sh_Ext)) continue;

                if (string.IsNullOrEmpty(extFilter))
                {
                    extFilter = string.Format("{0}", specialty.Sh_Ext);
                }
                else
                {
                    extFilter = string.Format("{0}{1}", extFilter, string.Format("{0}", specialty.Sh_Ext));
                }
            }
            if (!string.IsNullOrEmpty(extFilter))
            {
                // Only the first format argument is used, so the string is anchored at both ends,
                // e.g. "^(xy)$".
                extFilter = string.Format("^({0})$", extFilter, extFilter);
            }
            return extFilter;
        }

        /// <summary>
        /// 解析规范类型对象
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private static GcSpecialty ParseSpecialty(object element)
        {
            GcSpecialty specialty;
            specialty = new GcSpecialty();
            specialty.Name = ((XElement)element).AttribAsString("Name");
            specialty.Ext = ((XElement)element).AttribAsString("Ext");
            specialty.Visible = ((XElement)element).AttribAs("Visible", false);
            // RationNames holds several ration names separated by ";", e.g. "A;B" becomes
            // {"A","B"}. The lookups by ration below test membership in this array.
            specialty.Ration = ((XElement)element).AttribAsString("RationNames").Split(';');
            // A missing Sort attribute gives 0, and missing Visible gives false, through the
            // defaults passed to AttribAs.
            specialty.Sort = ((XElement)element).AttribAs("Sort", 0);
            specialty.StoredDir = ((XElement)element).AttribAsString("StoredDir");
            specialty.ImageSrc = ((XElement)element).AttribAsString("ImageSrc");
            specialty.Code = ((XElement)element).AttribAsString("Code");
            specialty.Sh_Ext = ((XElement)element).AttribAsString("Sh_Ext");
            specialty.Yg_Ext = ((XElement)element).AttribAsString("Yg_Ext");
            specialty.FetureSource = ((XElement)element).AttribAsString("FetureSource");
            return specialty;
        }

        /// <summary>
        /// 获取文件类别过滤器的默认扩展名
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultExt()
        {
            // Returns a fixed label rather than a value read from the settings file.
            return "造价文件";
        }

        /// <summary>
        /// 判断定额是否在规范里 Ration/Sh_Ration/Yg_Ration等均可判断
        /// </summary>
        /// <param name="ration"></param>
        /// <returns></returns>
        public static bool ContainRation(string ration)
        {
            // Compares names exactly and case-sensitively; an empty ration list always gives
            // false.
            return _gcRations.Any(x => x.Name == ration);
        }

        /// <summary>
        /// 获取规范类型扩展名 Ration/Sh_Ration/Yg_Ration等均可获取
        /// </summary>
        /// <param name="ration"></param>
        /// <param name="defExt"></param>
        /// <returns></returns>
        public static string GetRationExt(string ration, string defExt = "")
        {
            if (string.IsNullOrEmpty(ration)) return defExt;
            // When two rations share a name, the first one added wins, which is an extended
            // province entry if there is one.
            GcRation gcRation = _gcRations.Find(x => x.Name == ration);
            if (gcRation == null) return defExt;
            return gcRation.Ext;
        }

        /// <summary>
        /// 根据扩展名返回工程类别名称 Ext/Sh_Ext/Yg_Ext等均可获取
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetSpecialtyByExt(string ext)
        {
            // Returns the Name of the first main specialty whose Ext matches exactly, or null;
            // extended specialties are not searched.
            var specialty = _gcSpecialties.Find(x => x.Ext == ext);
            if (specialty == null) return null;
            return specialty.Name;
        }

        /// <summary>
        /// 根据存储目录返回扩展名 如果返回null，则表明不是存储目录
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static string GetRationExtByStoredDir(string dir)
        {
            // Compares with StoredDir, the bare folder name from the settings file, not with a
            // full path.
            var specialty = _gcSpecialties.Find(x => dir == x.StoredDir);
            if (specialty == null) return null;
            return specialty.Ext;
        }

        /// <summary>
        /// 根据扩展名返回图片(ImageList的图片)
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetImageSrcByExt(string ext)
        {
            // Searches the ration list rather than the specialty list, so the image comes from the
            // first ration with this Ext.
            var specialty = _gcRations.Find(x => x.Ext == ext);
            if (specialty == null) return null;
            return specialty.ImageSrc;
        }

        /// <summary>
        /// 根据扩展名返回审核扩展名
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetShenHeExtByExt(string ext)
        {
            // An empty or null ext never matches, even if a specialty has an empty Ext, and the
            // result is then string.Empty rather than null.
            var specialty = _gcSpecialties.Find(x => !string.IsNullOrEmpty(ext) && x.Ext == ext);
            if (specialty == null) return string.Empty;
            return specialty.Sh_Ext;
        }

        /// <summary>
        /// 根据扩展名返回预(结)算审核的扩展名
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetYanGongExtByExt(string ext)
        {
            var specialty = _gcSpecialties.Find(x => !string.IsNullOrEmpty(ext) && x.Ext == ext);
            if (specialty == null) return string.Empty;
            return specialty.Yg_Ext;
        }

        /// <summary>
        /// 获取每个工程规范对应的图片文件名(仅供list图片索引)
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<string> GetImageList()
        {
            // Copies the images into a new list with one entry per ration, in list order and
            // including duplicates, so an index here lines up with the position in GetAllRation().
            return _gcRations.Select(gcRation => gcRation.ImageSrc).ToList();
        }

        /// <summary>
        /// 根据扩展名返回工程专业的默认存储目录
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetStoredDirByExt(string ext)
        {
            var specialty = _gcSpecialties.Find(x => x.Ext == ext);
            if (specialty == null) return null;
            // The storage folder is the specialty's StoredDir under the project file root, e.g.
            // root "R" and StoredDir "S" give "R\S" on Windows.
            return Path.Combine(QdPath.GetProjectFilePath(""), specialty.StoredDir);
        }

        /// <summary>
        /// 根据规范返回工程专业的默认存储目录
        /// </summary>
        /// <param name="ration"></param>
        /// <returns></returns>
        public static string GetStoredDirByRation(string ration)
        {
            // Matches the first main specialty whose RationNames include this ration exactly.
            var specialty = _gcSpecialties.Find(x => x.Ration.Contains(ration));
            if (specialty == null) return null;
            return Path.Combine(QdPath.GetProjectFilePath(""), specialty.StoredDir);
        }

        /// <summary>
        /// 根据规范返回扩展工程专业的默认存储目录
        /// </summary>
        /// <param name="ration"></param>
        /// <returns></returns>
        public static string GetExtendedStoredDirByRation(string ration)
        {
            var specialty = _otherGcSpecialties.Find(x => x.Ration.Contains(ration));
            if (specialty == null) return null;
            return Path.Combine(QdPath.GetProjectFilePath(""), specialty.StoredDir);
        }

        /// <summary>
        /// 根据文件夹判断是否为存储文件夹
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool HaveStoredDir(string path)
        {
            // Rebuilds each specialty's full folder path and compares it with the given path as a
            // plain string, so case or trailing-separator differences make it false.
            return _gcSpecialties.Any(x => Path.Combine(QdPath.GetProjectFilePath(""), x.StoredDir) == path);
        }

        /// <summary>
        /// 根据文件夹判断专业名
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static string GetSpecialtyNameByStoredDir(string dir)
        {
            // Uses a substring test, so a path inside a specialty folder (e.g. "R\S\sub" for
            // folder "R\S") also matches; the first specialty in list order wins.
            var specialty = _gcSpecialties.FirstOrDefault(x => dir.Contains(Path.Combine(QdPath.GetProjectFilePath(""), x.StoredDir)));
            if (specialty == null) return null;
            return specialty.Name;
        }

        /// <summary>
        /// 根据定额类别获取定额工程名(Ration/Sh_Ration/Yg_Ration等均可获取)
        /// </summary>
        /// <param name="ration"></param>
        /// <param name="defRation"></param>
        /// <returns></returns>
        public static string GetSpecialtyName(string ration, string defRation = "")
        {
            // Returns the specialty recorded on the ration, not a GcSpecialty's Name, and
            // defRation when the ration name is unknown.
            var gcRation = _gcRations.Find(x => x.Name == ration);
            if (gcRation == null) return defRation;
            return gcRation.Specialty;
        }

        /// <summary>
        /// 根据定额类别加-定额获取定额工程名(Ration/Sh_Ration/Yg_Ration等均可获取)
        /// </summary>
        /// <param name="ration"></param>
        /// <param name="defRation"></param>
        /// <returns></returns>
        public static string GetSpecialtyNamePlus(string ration, string defRation = "")
        {
            var gcRation = _gcRations.Find(x => x.Name == ration);
            if (gcRation == null) return defRation;
            // Appends the fixed suffix "-定额" to the specialty, e.g. "A" becomes "A-定额"; the
            // default is returned without the suffix.
            return gcRation.Specialty + "-定额";
        }

        /// <summary>
        /// 根据工程名称（不带定额）获取定额 Specialty
        /// </summary>
        /// <param name="specialty"></param>
        /// <param name="defRation"></param>
        /// <returns></returns>
        public static string GetRationBySpecialty(string specialty, string defRation = "")
        {
            // Matches either an equal specialty or one contained in the given text, so "A-定额"
            // finds a ration whose Specialty is "A". The first match in list order is used, so a
            // ration with an empty Specialty matches any input.
            var gcRation = _gcRations.Find(x => x.Specialty == specialty || specialty.Contains(x.Specialty));
            if (gcRation == null) return defRation;
            return gcRation.Name;
        }

        /// <summary>
        /// 根据定额类别获取定额代码，主要用于工程类型获取定额代码
        /// </summary>
        /// <param name="ration"></param>
        /// <param name="defcode"></param>
        /// <returns></returns>
        public static string GetCode(string ration, string defcode = "")
        {
            // Uses the same membership test as GetStoredDirByRation, but returns the specialty's
            // Code.
            var specialty = _gcSpecialties.Find(x => x.Ration.Contains(ration));
            if (specialty == null) return defcode;
            return specialty.Code;
        }

        /// <summary>
        /// 判断文件夹是否为工程专业目录（系统文件夹）
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsSysFolder(string path)
        {
            string name = Path.GetFileName(path);
            // The folder counts only when its parent is exactly the project file root and its own
            // name equals some main specialty's StoredDir; deeper folders return false.
            if (Directory.GetParent(path).FullName == QdPath.GetProjectFilePath(""))
            {
                return _gcSpecialties.Any(x => x.StoredDir == name);
            }
            return false;
        }

        /// <summary>
        /// 获取规范类型的规范名称列（造价目标时用）
        /// </summary>
        /// <param name="isOnlyVisiable">是否必须可视</param>
        /// <param name="zyName">定额工程名称</param>
        /// <returns>(例：框架结构，建筑安装工程)</returns>
        public static IEnumerable<string> GetRations(bool isOnlyVisiable, string zyName = null)
        {
            // The query is deferred, so it reads the ration list when the caller enumerates it,
            // not when this method returns.
            return _gcRations.Where(p =>
            {
                //定额可视
                if (isOnlyVisiable)
                {
                    if (!p.Visible) return false;
                }

                //关联工程专业
                //未指定定额工程
                if (string.IsNullOrEmpty(zyName))
                {
                    return true;
                }
                //专业与工程专业相同
                return zyName == p.Specialty;
            })
             .Select(p => p.Name);
        }

        /// <summary>
        /// 获取所有定额(Ration/Sh_Ration/Yg_Ration等均可获取)
        /// </summary>
        /// <returns></returns>
        public static string[] GetAllGcExts()
        {
            List<GcSpecialty> tebal = new List<GcSpecialty>();
            tebal.AddRange(_gcSpecialties);
            if (_otherGcSpecialties != null)
                tebal.AddRange(_otherGcSpecialties);
            // Main specialties come first, then extended ones; duplicates and empty Ext values are
            // kept as they are.
            return tebal.Select(item => item.Ext).ToArray();
        }

        /// <summary>
        /// 获取所有定额扩展名(附加后缀)
        /// </summary>
        /// <returns></returns>
        public static string[] GetAllGcExtsWithDw()
        {
            List<GcSpecialty> tebal = new List<GcSpecialty>();
            tebal.AddRange(_gcSpecialties);
            if (_otherGcSpecialties != null)
                tebal.AddRange(_otherGcSpecialties);
            // Each extension gets the suffix "Dw", e.g. ".a" becomes ".aDw", in the same order as
            // GetAllGcExts.
            return tebal.Select(item => item.Ext + "Dw").ToArray();
        }

        /// <summary>
        /// 获取所有审核(Ration/Sh_Ration/Yg_Ration等均可获取)
        /// </summary>
        /// <returns></returns>
        public static string[] GetAllShGcExts()
        {
            List<GcSpecialty> tebal = new List<GcSpecialty>();
            tebal.AddRange(_gcSpecialties);
            if (_otherGcSpecialties != null)
                tebal.AddRange(_otherGcSpecialties);
            // Returns review extensions in the same combined order, including entries with no
            // Sh_Ext.
            return tebal.Select(item => item.Sh_Ext).ToArray();
        }

        /// <summary>
        /// 获取所有预(结)算审核
        /// </summary>
        /// <returns></returns>
        public static string[] GetAllYgGcExts()
        {
            List<GcSpecialty> tebal = new List<GcSpecialty>();
            tebal.AddRange(_gcSpecialties);
            if (_otherGcSpecialties != null)
                tebal.AddRange(_otherGcSpecialties);
            return tebal.Select(item => item.Yg_Ext).ToArray();
        }

        /// <summary>
        /// 获取定额信息
        /// </summary>
        /// <returns></returns>
        public static List<GcRation> GetAllRation()
        {
            // Returns the shared list itself, so a caller that changes it changes what every
            // lookup in this class sees.
            return _gcRations;
        }

        /// <summary>
        /// 根据年份获取定额名称
        /// </summary>
        /// <returns></returns>
        public static List<string> GetAllRation(string year)
        {
            List<string> rations = new List<string>();
            foreach (var gcRation in _gcRations)
            {
                string name = gcRation.Name;
                // Uses a substring test on the name, so year "2013" selects every ration whose
                // name contains "2013" anywhere; rations with empty names are skipped.
                if (!string.IsNullOrEmpty(name) && name.Contains(year))
                {
                    rations.Add(name);
                }
            }

            return rations;
        }

        #endregion Method of Get
    }
}
