using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.ProjectUI;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.UIBase;
using System.Xml.Linq;
using ILLibData.DBService;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class TemplateManager
    {
        /// <summary>
        /// 返回所有模板集合
        /// </summary>
        public static List<TemplateInfoItem> GetTemplateList()
        {
            return TemplateDataUtils.GetTemplateList();
        }

        /// <summary>
        /// 获得满足条件的所有记录
        /// </summary>
        /// <param name="predicate">条件委托</param>
        public static List<TemplateInfoItem> GetTemplateList(Func<TemplateInfoItem, bool> predicate)
        {
            return TemplateDataUtils.GetTemplateList(predicate);
        }

        /// <summary>
        /// 通过模板ID返回模板信息实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static TemplateInfoItem GetTemplateById(string id)
        {
            // Exact, case-sensitive ID match; returns null when no template has this id.
            return TemplateDataUtils.AllTemplate.FirstOrDefault(p => p.ID == id);
        }
        /// <summary>
        /// 根据模板ID返回该模板路径
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetTemplatePathById(string id)
        {
            return TemplateDataUtils.GetTemplatePathById(id);
        }
        /// <summary>
        /// 根据模板ID返回该模板Xml元素
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static XElement GetTemplateElement(string id)
        {
            return TemplateDataUtils.GetTemplateElement(id);
        }

        /// <summary>
        /// 根据专业名称返回该专业模板集合
        /// </summary>
        /// <param name="specialtyName"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetTemplateListBySpecialty(string specialtyName)
        {
            return TemplateDataUtils.GetTemplateListBySpecialty(specialtyName);
        }

        /// <summary>
        /// 根据工程模式ID获得该工程模式下的所有单位工程模板集合
        /// </summary>
        /// <param name="zid"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetSubTemplate(string zid)
        {
            if (string.IsNullOrEmpty(zid)) throw new Exception("获得子模板异常，main_Item_Id 为空！");

            // An empty zid is rejected above; an id with no stored path returns an empty list.
            string path = TemplateDataUtils.GetTemplatePathById(zid);
            if (string.IsNullOrEmpty(path)) return new List<TemplateInfoItem>();
            return TemplateDataUtils.GetSubTemplate(path);
        }

        /// <summary>
        /// 根据专业名称，获得采集依据模板文件下专业模板
        /// </summary>
        /// <param name="specialtyName"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetTemplateFile(string specialtyName, string templateKind)
        {
            if (string.IsNullOrEmpty(specialtyName)) throw new Exception("采集依据专业模板异常，specialtyName 为空！");
            return TemplateDataUtils.GetTemplateFile(specialtyName, templateKind);
        }

        /// <summary>
        /// 根据专业名称获得目录模板文件下专业模板
        /// </summary>
        /// <param name="specialtyName"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetDirTemplateFile(string specialtyName)
        {
            if (string.IsNullOrEmpty(specialtyName)) throw new Exception("采集依据专业模板异常，specialtyName 为空！");
            // "DirFile" is the fixed template kind for directory templates; the error text is
            // shared with GetTemplateFile.
            return TemplateDataUtils.GetTemplateFile(specialtyName, "DirFile");
        }

        /// <summary>
        /// Throws when zid is empty; a prefix of "" keeps every sub-template. An id with no stored
        /// path gives an empty list.
        /// </summary>
        public static List<TemplateInfoItem> GetProjectTemplate(string zid, string prefix)
        {
            if (string.IsNullOrEmpty(zid)) throw new Exception("获得子模板异常，zid 为空！");
            return
                GetSubTemplate(zid).Where(p => p.ID.StartsWith(prefix)).ToList();
        }

        /// <summary>
        /// 仅工程模式调用
        /// </summary>
        /// <param name="zid"></param>
        /// <param name="mainCatalog"></param>
        /// <returns></returns>
        public static TemplateInfoItem GetProjectTemplateItem(string zid, string mainCatalog)
        {
            // As in the prefix overload, an unknown zid gives an empty sub-template list. Find
            // returns null when no TemplateKind equals mainCatalog.
            if (string.IsNullOrEmpty(zid)) throw new Exception("获得子模板异常，zid 为空！");
            return GetSubTemplate(zid).Find(p => p.TemplateKind == mainCatalog);
        }

        /// <summary>
        /// 仅在Account中调用
        /// </summary>
        /// <param name="mbmc">模板名称</param>
        /// <param name="specialtyName">专业名称</param>
        /// <returns></returns>
        public static string GetMainTemplateItemId(string mbmc, string specialtyName)
        {
            return TemplateDataUtils.GetMainTemplateItemId(mbmc, specialtyName);
        }
        /// <summary>
        /// 通过主模板ID和明细 TemplateKind 获得明细模板Id resId
        /// </summary>
        public static string GetDetailTemplateIdInMasterTemplate(string masterId, string detailType)
        {
            // No empty check on masterId here, so the result for a missing master depends on how
            // GetSubTemplateResId treats an empty path.
            var templatePath = TemplateDataUtils.GetTemplatePathById(masterId);

            return TemplateDataUtils.GetSubTemplateResId(templatePath, detailType);
        }

        /// <summary>
        /// 根据zid 和 专业名称及模板类型，获得采集依据模板文件下专业模板
        /// </summary>
        /// <param name="specialtyName"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetProjectTemplate(string zid, string specialtyName, string templateKind)
        {
            var resultList = new List<TemplateInfoItem>();

            // Despite its name this holds template items, not a path; the null check lets an
            // unknown specialty or kind give an empty list.
            var masterTemplatePath = TemplateDataUtils.GetTemplateFile(specialtyName, templateKind);
            if (masterTemplatePath == null) return resultList;

            // Where never returns null, so the check below always passes; the zid prefix is
            // applied with a culture-sensitive StartsWith, and a null zid throws here.
            var res =
                masterTemplatePath.Where(p => p.ID.StartsWith(zid));


            if (res != null)
            {
                resultList = res.ToList();
            }
            return resultList;
        }


        public static TemplateInfoItem GetProjectTemplateItem(string zid, string specialtyName, string templateKind)
        {
            // Unlike the list overload, this returns null both when the lookup fails and when no
            // ID starts with zid.
            var templateInfos = TemplateDataUtils.GetTemplateFile(specialtyName, templateKind);

            if (templateInfos == null) return null;

            return templateInfos.Find(p => p.ID.StartsWith(zid));
        }

        /// <summary>
        /// 获得模式分类清单
        /// </summary>
        /// <returns></returns>
        public static List<TemplateKindItem> GetTemplateKindList()
        {
            return TemplateDataUtils.GetTemplateKindList();
        }

        /// <summary>
        /// GetProjectTemplate(id, templateType) binds to the two-argument overload, so templateType
        /// is used as an ID prefix over the sub-templates of master id, not as a TemplateKind.
        /// </summary>
        public static TemplateInfoItem GetTemplateItem(string id, string templateType)
        {
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(templateType))
            {
                return null;
            }

            var res = GetProjectTemplate(id, templateType);

            // Returns the first sub-template whose ID starts with templateType, or null when none
            // match; an empty id or templateType returns null before any lookup.
            return res.Count > 0 ? res[0] : null;
        }

        /// <summary>
        /// 根据模板ID和模板类型获得模板信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static TemplateInfoItem GetTemplateData(string id, string name, string type)
        {
            // The name argument is not used; both ID and TemplateKind must match exactly, and the
            // first such template is returned.
            return TemplateDataUtils.AllTemplate.FirstOrDefault(p => p.ID == id && p.TemplateKind == type);
        }
    }
}
