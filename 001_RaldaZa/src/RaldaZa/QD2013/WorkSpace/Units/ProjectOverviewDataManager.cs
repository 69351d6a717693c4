/*
 * Builds the project-overview entry lists (ZyItem objects, each holding GkXm entries) by walking
 * XML configuration held in GY7ZUT0mIwW, or in the per-province roots in KrpZUZlBWa9, and matching
 * its elements against filter ids or discipline codes. The three list builders share one pattern:
 * validate inputs, find a section under the root, and turn matching elements into GkXm objects
 * through a local factory bound to the catalog. They then resolve "Public" blocks using a value
 * read from catalog.Gcms.Gcgk. The smaller helpers read the Package section to answer questions
 * about discipline types. GY7ZUT0mIwW must be non-null before any of these methods run; each one
 * that reads it throws rather than returning an empty result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Bussing;
using RaldaZa.Collections;
using RaldaZa.Framework.Extension;
using RaldaZa.Localization.LanguageResource;
using RaldaZa.Localization.LanguageResource.ResMessage;
using RaldaZa.Localization.LanguageResource.Extension;
using RaldaZa.QD2013.Common.Bussing;
using RaldaZa.QD2013.Localization.LanguageResource;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.UIModel;
using RaldaZa.Report;
using RaldaZa.Resource;
using RaldaZa.Units;
using RaldaZa.Utility;
using RaldaZa.Utility.Extension;
using RaldaZa.Utility.Extension.WinForm;
using ConstStringsDefault = RaldaZa.QD2013.Common.Assist.Const.ConstStrings.Default;
using ConstStringsXmlTag = RaldaZa.Calculate.Db.Common.Const.ConstStrings.XmlTag;
using FormsTools = RaldaZa.Utils.FormsTools;
using Color = System.Drawing.Color;
using StringExtension = RaldaZa.Framework.Extension.StringExtension;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    /// <summary>
    /// 项目概况内容管理
    /// </summary>
    public partial class ProjectOverviewDataManager
    {
        /// <summary>
        /// 获取重庆的工程概况数据
        /// </summary>
        /// <param name="gcgkCatalogItem">工程概况的目录结构对象</param>
        /// <param name="catalog">GcCatalog对象</param>
        /// <returns>GkDatas</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ZyItem> GetCqGcgkInfo(GcgkCatalogItem gcgkCatalogItem, GcCatalog catalog)
        {
            if (gcgkCatalogItem == null)
            {
                throw new ArgumentNullException(Platform.Instance.Str["SPMA-2-D1D2-D3D4"]);//"参数gcgkCatalogItem是空值 
            }
            if (catalog == null)
            {
                throw new ArgumentNullException(Platform.Instance.Str["SPMA-00007-D1D2-D3D4"]);//"参数catalog是空值 
            }

            // The base configuration root is checked before anything else is read. A null root
            // surfaces as an exception, so a caller never gets an empty list that silently hides a
            // missing configuration.
            if (GY7ZUT0mIwW == null)
            {
                throw new Exception(Platform.Instance.Str["SPMA-3-D1D2-D3D4"]);//"xml文件ProjectOverviewDataFiles.xml异常 ";
            }

            //取出实例库中的数据字段
            XElement gcxme = GY7ZUT0mIwW.Element(Platform.Instance.Str["SPMA-4-D1D2-D3D4"]);//"Gcxm"
            if (gcxme == null)
            {
                throw new Exception(Platform.Instance.Str["SPMA-5-D1D2-D3D4"]);//"xml文件ProjectOverviewDataFiles.xml异常";
            }

            // A factory shared by both branches below: it builds each GkXm from two attributes of
            // the given element and passes catalog.SetBaseValue as the third argument, so every
            // entry produced here is tied to this catalog.
            Func<XElement, GkXm> getNewGcxm = (gcxmc) => new GkXm(gcxmc.AttribAsString(Platform.Instance.Str["SPMA-6-D1D2-D3D4"]), gcxmc.AttribAsString(Platform.Instance.Str["SPMA-7-D1D2-D3D4"]), catalog.SetBaseValue);

            var zyItems = new List<ZyItem>();
            //用Id和条件获取集合
            String[] filterIdList = gcgkCatalogItem.FilterId.Split(';');
            // The flat path applies only when FilterId holds no semicolon, the catalog item has no
            // child items and its ZyMc is empty. For example, "A" splits to ["A"] and may qualify,
            // but "A;B" splits to two ids and always goes to the per-element path below.
            if (filterIdList.Count() == 1 && !gcgkCatalogItem.CatalogItems.Any() && String.IsNullOrEmpty(gcgkCatalogItem.ZyMc))
            //只有一个FilterId 并且不是专业子节点的取值
            {
                // Only Dxgc and Document catalogs take the flat path; any other catalog type falls
                // through to the per-element path even when the single-id conditions hold.
                if (catalog is Model.Dxgc || catalog is Model.Document)
                {
                    var zyItem = new ZyItem();

                    foreach (var item in gcxme.Elements())
                    {
                        // Top-level elements are kept only when their id attribute equals the
                        // single filter id exactly; the flat path does no splitting at this level.
                        if (item.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"]) != filterIdList.FirstOrDefault()) continue;
                        var zylx = item.AttribAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"]);
                        if (!String.IsNullOrEmpty(zylx))
                        {
                            //单位工程的专业类型
                            //查找文档的专业类型
                            var doc = catalog.ReversalParent<Model.Document>(true);
                            // An element that declares a type attribute is skipped when the owning
                            // Document's GcInfo.JJLX differs from it. When no Document is found up
                            // the parent chain, the element is kept unfiltered.
                            if (doc != null && !zylx.Equals(doc.GcInfo.JJLX)) continue;
                        }
                        foreach (var node in item.Elements())
                        {
                            // Child nodes carry their own semicolon-separated id list, for example
                            // "A;C". That node is taken for filter id "A" but not for "B", and a
                            // node with no id attribute is never taken.
                            var nodeFilterIds = String.IsNullOrEmpty(node.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"])) ? null : node.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"]).Split(';');
                            if (nodeFilterIds != null && nodeFilterIds.Contains(filterIdList.FirstOrDefault()))
                            {
                                zyItem.GkXmList.Add(getNewGcxm(node));
                            }
                        }
                    }
                    // The flat path returns exactly one ZyItem with no Caption set. It is returned
                    // even when no node matched, in which case its GkXmList is empty.
                    zyItems.Add(zyItem);

                    return zyItems;
                }
            }

            //添加专业节点
            foreach (var e in from d in gcxme.Elements() where filterIdList.Contains(d.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"])) select d)
            {
                // A matched element with no children is treated as broken configuration and aborts
                // the whole call; results already built for earlier elements are discarded.
                if (!e.Elements().Any()) { throw new Exception(Platform.Instance.Str["SPMA-0B-D1D2-D3D4"]); }//"增加的子节点集合无法取出!"
                var zyItem = new ZyItem();
                zyItem.Caption = e.AttribAsString(Platform.Instance.Str["SPMA-0C-D1D2-D3D4"]);//"Caption"

                // The two locals carry state across the child loop. subItem holds the catalog
                // value found for the name entry, and isFoundPublicItem makes sure only one Public
                // block is expanded per ZyItem.
                string subItem = string.Empty;
                Boolean isFoundPublicItem = false;
                foreach (var ee in e.Elements())
                {
                    // Item and Add children both become a single GkXm each, and they are added in
                    // the order they appear.
                    if (ee.Name == Platform.Instance.Str["SPMA-0D-D1D2-D3D4"] || ee.Name == Platform.Instance.Str["SPMA-11-D1D2-D3D4"])//"Item""Add"
                    {
                        var newGcXm = getNewGcxm(ee);
                        zyItem.GkXmList.Add(newGcXm);
                        //取项目名称对应的值
                        if (newGcXm.Mc == Platform.Instance.Str["SPMA-12-D1D2-D3D4"])//"Xmmc"
                        {
                            // When the entry just added is the name entry, its current value is
                            // read from catalog.Gcms.Gcgk by matching name. A Public block only
                            // sees this value if the name entry comes before it among the
                            // children.
                            var gcgkItem = catalog.Gcms.Gcgk.Find(g => g.Name == newGcXm.Mc);
                            if (gcgkItem != null)
                            {
                                subItem = gcgkItem.Value;
                            }
                        }
                    }
                    else if (ee.Name == Platform.Instance.Str["SPMA-13-D1D2-D3D4"])//"Public"
                    {
                        // Any Public child after the first is ignored, because the first one
                        // already resolved which Public variant applies.
                        if (isFoundPublicItem) continue;
                        var item = subItem;
                        if (ee.Parent == null) { throw new Exception(Platform.Instance.Str["SPMA-5-D1D2-D3D4"]); }//"xml文件ProjectOverviewDataFiles.xml异常"
                        // Among all Public siblings, the one whose key attribute equals the
                        // catalog value is chosen. If the name entry was missing or came later,
                        // subItem is still empty, so only a Public whose key is empty can match.
                        var findItem =
                            ee.Parent.Elements(Platform.Instance.Str["SPMA-13-D1D2-D3D4"]).FirstOrDefault(f => f.Attribute(Platform.Instance.Str["SPMA-15-D1D2-D3D4"]).Value == item);//"Public""Key"
                        // With no keyed match, the children of the first Public block reached are
                        // used as the default set.
                        if (findItem == null)
                        {
                            foreach (var node in ee.Elements())
                            {
                                GkXm newXm = getNewGcxm(node);
                                zyItem.GkXmList.Add(newXm);
                            }
                        }
                        else
                        {
                            foreach (var node in findItem.Elements())
                            {
                                GkXm newXm = getNewGcxm(node);
                                zyItem.GkXmList.Add(newXm);
                            }
                        }
                        isFoundPublicItem = true;
                    }
                }
                zyItems.Add(zyItem);
            }

            return zyItems;
        }

        /// <summary>
        /// Overload driven by the catalog alone. It first turns the catalog's discipline type into
        /// a semicolon-terminated code string, then takes every top-level element whose child text
        /// equals that whole string. No Public or Item processing happens until that match is
        /// found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ZyItem> GetCqGcgkInfo(GcCatalog catalog)
        {
            if (catalog == null)
            {
                throw new ArgumentNullException(Platform.Instance.Str["SPMA-00007-D1D2-D3D4"]);//"参数catalog是空值 
            }

            if (GY7ZUT0mIwW == null)
            {
                throw new Exception(Platform.Instance.Str["SPMA-3-D1D2-D3D4"]);//"xml文件ProjectOverviewDataFiles.xml异常 ";
            }

            //取出实例库中的数据字段
            XElement gcxme = GY7ZUT0mIwW.Element(Platform.Instance.Str["SPMA-4-D1D2-D3D4"]);//"Gcxm"
            if (gcxme == null)
            {
                throw new Exception(Platform.Instance.Str["SPMA-5-D1D2-D3D4"]);//"xml文件ProjectOverviewDataFiles.xml异常";
            }

            XElement package = GY7ZUT0mIwW.Element(Platform.Instance.Str["SPMA-16-D1D2-D3D4"]);//"Package"
            if (package == null)
            {
                throw new Exception(Platform.Instance.Str["SPMA-5-D1D2-D3D4"]);//"xml文件ProjectOverviewDataFiles.xml异常";
            }

            Func<XElement, GkXm> getNewGcxm = (gcxmc) => new GkXm(gcxmc.AttribAsString(Platform.Instance.Str["SPMA-6-D1D2-D3D4"]), gcxmc.AttribAsString(Platform.Instance.Str["SPMA-7-D1D2-D3D4"]), catalog.SetBaseValue);

            var zyItems = new List<ZyItem>();
            //通过专业代码获取专业类型？
            String zymc = catalog.Info.Ration;//函数含义看Info函数，此处是专业代码
            string zylb= catalog.PropItems.GetValueAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"]);//“专业类型”

            //用Id和条件获取集合
            //若为文档和巷道（单项工程），获取专业类别代码<Package>
            string filterIdList = "";
            // For Document and Dxgc every Package grandchild whose type-name attribute equals zylb
            // contributes its code attribute, each followed by ";". For example, two matches with
            // codes X and Y give "X;Y;".
            if (catalog is Model.Document || catalog is Model.Dxgc)
            {
                foreach (var item in from e in package.Elements().Elements()
                                     where e.AttribAsString(Platform.Instance.Str["SPMA-18-D1D2-D3D4"]) == zylb
                                     select e)
                {
                    //提取专业类型代码信息<Package Zylb="A">
                    filterIdList = filterIdList + item.AttribAsString(Platform.Instance.Str["SPMA-19-D1D2-D3D4"]) + ";";
                }
            }
            else if (catalog is Model.Dwgc)
            {
                // For Dwgc, the first grandchild matching zylb supplies a reference type. Codes
                // then come from grandchildren whose discipline attribute equals zymc and whose
                // type equals that reference type. If no reference is found, nothing matches and
                // the string stays empty.
                var e = package.Elements().Elements().FirstOrDefault(p => p.AttribAsString(Platform.Instance.Str["SPMA-18-D1D2-D3D4"]) == zylb);
                foreach (var item in (from ee in package.Elements().Elements()
                                      where ee.AttribAsString(Platform.Instance.Str["SPMA-1A-D1D2-D3D4"]) == zymc && e != null && ee.AttribAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"]) == e.AttribAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"])
                                      select ee))
                {
                    filterIdList = filterIdList + item.AttribAsString(Platform.Instance.Str["SPMA-19-D1D2-D3D4"]) + ";";
                }
            }
            //添加专业节点
            foreach (var e in from d in gcxme.Elements() where d.Element(Platform.Instance.Str["SPMA-0F-D1D2-D3D4"])?.Value == filterIdList select d)//专业类型不配置则所有取该专业类型的值，若配置则通过匹配的专业类型代码取得
            {
                // The code string is compared whole, not split. An element matches only when its
                // child text is identical, trailing ";" included. An empty string selects elements
                // whose child text is empty, while elements lacking that child give null and are
                // never selected.
                if (!e.Elements().Any()) { throw new Exception(Platform.Instance.Str["SPMA-0B-D1D2-D3D4"]); }//"增加的子节点集合无法取出!"
                var zyItem = new ZyItem();
                zyItem.Caption = e.AttribAsString(Platform.Instance.Str["SPMA-0C-D1D2-D3D4"]);//"Caption"

                string subItem = string.Empty;
                Boolean isFoundPublicItem = false;
                foreach (var ee in e.Elements())
                {
                    // A child is processed only when one attribute parses as true or another
                    // attribute is a non-empty string; every other child is skipped before the
                    // Item, Add and Public handling below.
                    if (StringExtension.ToParseBool(ee.AttribAsString(Platform.Instance.Str["SPMA-1B-D1D2-D3D4"])) || ee.AttribAsString(Platform.Instance.Str["SPMA-1C-D1D2-D3D4"]) != "")//文档工程概况无需读取专业类型为""的项
                    {
                        if (ee.Name == Platform.Instance.Str["SPMA-0D-D1D2-D3D4"] || ee.Name == Platform.Instance.Str["SPMA-11-D1D2-D3D4"])//"Item""Add"
                        {
                            var newGcXm = getNewGcxm(ee);
                            zyItem.GkXmList.Add(newGcXm);
                            //取项目名称对应的值
                            if (newGcXm.Mc == Platform.Instance.Str["SPMA-12-D1D2-D3D4"])//"Xmmc"
                            {
                                var gcgkItem = catalog.Gcms.Gcgk.Find(g => g.Name == newGcXm.Mc);
                                if (gcgkItem != null)
                                {
                                    subItem = gcgkItem.Value;
                                }
                            }
                        }
                        else if (ee.Name == Platform.Instance.Str["SPMA-13-D1D2-D3D4"])//"Public"
                        {
                            if (isFoundPublicItem) continue;
                            var item = subItem;
                            if (ee.Parent == null) { throw new Exception(Platform.Instance.Str["SPMA-5-D1D2-D3D4"]); }//"xml文件ProjectOverviewDataFiles.xml异常"
                            var findItem =
                                ee.Parent.Elements(Platform.Instance.Str["SPMA-13-D1D2-D3D4"]).FirstOrDefault(f => f.Attribute(Platform.Instance.Str["SPMA-15-D1D2-D3D4"]).Value == item);//"Public""Key"
                            if (findItem == null)
                            {
                                foreach (var node in ee.Elements())
                                {
                                    GkXm newXm = getNewGcxm(node);
                                    zyItem.GkXmList.Add(newXm);
                                }
                            }
                            else
                            {
                                foreach (var node in findItem.Elements())
                                {
                                    GkXm newXm = getNewGcxm(node);
                                    zyItem.GkXmList.Add(newXm);
                                }
                            }
                            isFoundPublicItem = true;
                        }
                    }
                }
                zyItems.Add(zyItem);
            }

            return zyItems;
        }

        /// <summary>
        /// Same two paths as the first overload, but reading the root registered for
        /// extendProvinceName in KrpZUZlBWa9 instead of GY7ZUT0mIwW.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ZyItem> GetExtendProvincesGcgkInfo(GcgkCatalogItem gcgkCatalogItem, GcCatalog catalog, String extendProvinceName)
        {
            if (gcgkCatalogItem == null)
            {
                throw new ArgumentNullException(Platform.Instance.Str["SPMA-2-D1D2-D3D4"]);//"参数gcgkCatalogItem是空值 
            }
            if (catalog == null)
            {
                throw new ArgumentNullException(Platform.Instance.Str["SPMA-00007-D1D2-D3D4"]);//"参数catalog是空值 
            }

            // Unlike the Package helpers below, this method does not call InitRootXElementExtends,
            // so it relies on the province roots already having been loaded.
            var extendsRootXElement = KrpZUZlBWa9[extendProvinceName];
            if (extendsRootXElement == null)
            {
                throw new Exception(Platform.Instance.Str["SPMA-3-D1D2-D3D4"]);//"xml文件ProjectOverviewDataFiles.xml异常 ";
            }

            //取出实例库中的数据字段
            XElement gcxme = extendsRootXElement.Element(Platform.Instance.Str["SPMA-4-D1D2-D3D4"]);//"Gcxm"
            if (gcxme == null)
            {
                throw new Exception(Platform.Instance.Str["SPMA-5-D1D2-D3D4"]);//"xml文件ProjectOverviewDataFiles.xml异常";
            }

            Func<XElement, GkXm> getNewGcxm = (gcxmc) => new GkXm(gcxmc.AttribAsString(Platform.Instance.Str["SPMA-6-D1D2-D3D4"]), gcxmc.AttribAsString(Platform.Instance.Str["SPMA-7-D1D2-D3D4"]), catalog.SetBaseValue);

            var zyItems = new List<ZyItem>();
            //用Id和条件获取集合
            String[] filterIdList = gcgkCatalogItem.FilterId.Split(';');
            if (filterIdList.Count() == 1 && !gcgkCatalogItem.CatalogItems.Any() && String.IsNullOrEmpty(gcgkCatalogItem.ZyMc))
            //只有一个FilterId 并且不是专业子节点的取值
            {
                // The flat path here has no Document type filter: every top-level element whose id
                // equals the single filter id is read, whatever type attribute it carries.
                if (catalog is Model.Dxgc || catalog is Model.Document)
                {
                    var zyItem = new ZyItem();

                    foreach (var item in gcxme.Elements())
                    {
                        if (item.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"]) != filterIdList.FirstOrDefault()) continue;

                        foreach (var node in item.Elements())
                        {
                            var nodeFilterIds = String.IsNullOrEmpty(node.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"])) ? null : node.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"]).Split(';');
                            if (nodeFilterIds != null && nodeFilterIds.Contains(filterIdList.FirstOrDefault()))
                            {
                                zyItem.GkXmList.Add(getNewGcxm(node));
                            }
                        }
                    }
                    zyItems.Add(zyItem);

                    return zyItems;
                }
            }

            // Per-element path identical to the first overload: one ZyItem per matched element,
            // with Item and Add children added in order and at most one Public block expanded,
            // keyed by the name entry's catalog value.
            foreach (var e in from d in gcxme.Elements() where filterIdList.Contains(d.AttribAsString(Platform.Instance.Str["SPMA-0-D1D2-D3D4"])) select d)
            {
                if (!e.Elements().Any()) { throw new Exception(Platform.Instance.Str["SPMA-0B-D1D2-D3D4"]); }//"增加的子节点集合无法取出!"
                var zyItem = new ZyItem();
                zyItem.Caption = e.AttribAsString(Platform.Instance.Str["SPMA-0C-D1D2-D3D4"]);//"Caption"

                string subItem = string.Empty;
                Boolean isFoundPublicItem = false;
                foreach (var ee in e.Elements())
                {
                    if (ee.Name == Platform.Instance.Str["SPMA-0D-D1D2-D3D4"] || ee.Name == Platform.Instance.Str["SPMA-11-D1D2-D3D4"])//"Item""Add"
                    {
                        var newGcXm = getNewGcxm(ee);
                        zyItem.GkXmList.Add(newGcXm);
                        //取项目名称对应的值
                        if (newGcXm.Mc == Platform.Instance.Str["SPMA-12-D1D2-D3D4"])//"Xmmc"
                        {
                            var gcgkItem = catalog.Gcms.Gcgk.Find(g => g.Name == newGcXm.Mc);
                            if (gcgkItem != null)
                            {
                                subItem = gcgkItem.Value;
                            }
                        }
                    }
                    else if (ee.Name == Platform.Instance.Str["SPMA-13-D1D2-D3D4"])//"Public"
                    {
                        if (isFoundPublicItem) continue;
                        var item = subItem;
                        if (ee.Parent == null) { throw new Exception(Platform.Instance.Str["SPMA-5-D1D2-D3D4"]); }//"xml文件ProjectOverviewDataFiles.xml异常"
                        var findItem =
                            ee.Parent.Elements(Platform.Instance.Str["SPMA-13-D1D2-D3D4"]).FirstOrDefault(f => f.Attribute(Platform.Instance.Str["SPMA-15-D1D2-D3D4"]).Value == item);//"Public""Key"
                        if (findItem == null)
                        {
                            foreach (var node in ee.Elements())
                            {
                                GkXm newXm = getNewGcxm(node);
                                zyItem.GkXmList.Add(newXm);
                            }
                        }
                        else
                        {
                            foreach (var node in findItem.Elements())
                            {
                                GkXm newXm = getNewGcxm(node);
                                zyItem.GkXmList.Add(newXm);
                            }
                        }
                        isFoundPublicItem = true;
                    }
                }
                zyItems.Add(zyItem);
            }

            return zyItems;
        }

        /// <summary>
        /// 根据专业名称判断是否有专业类型
        /// </summary>
        /// <param name="zymc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLbmcEqualNullByZymc(String zymc)
        {
            // This check reads only the base root GY7ZUT0mIwW; province roots are never consulted.
            if (GY7ZUT0mIwW == null) { throw new Exception(Platform.Instance.Str["SPMA-3-D1D2-D3D4"]); }//"xml文件ProjectOverviewDataFiles.xml异常 ";

            var package = GY7ZUT0mIwW.Element(Platform.Instance.Str["SPMA-16-D1D2-D3D4"]);//"Package"

            if (package == null) { throw new Exception(Platform.Instance.Str["SPMA-3-D1D2-D3D4"]); }//"xml文件ProjectOverviewDataFiles.xml异常 ";
            // Only grandchildren under the Package children of the given name are searched, and
            // only the first one whose discipline attribute equals zymc counts.
            var item = package.Elements(Platform.Instance.Str["SPMA-1D-D1D2-D3D4"]).Elements().FirstOrDefault(e => e.AttribAsString(Platform.Instance.Str["SPMA-1A-D1D2-D3D4"]) == zymc);//"Zymc"
            if (item != null)
            {
                // The result is true when that first match has an empty type attribute. A later
                // match with a non-empty type never changes the answer.
                return item.AttribAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"]) == "";
            }

            // An unknown zymc also yields true, so callers cannot tell "not configured" from
            // "configured with no type".
            return true;
        }

        /// <summary>
        /// 根据专业名称获取专业类型集合 如果未获取专业类型获取默认
        /// </summary>
        /// <param name="zymc">专业名称</param>
        /// <param name="extendProvinceName">扩展的省份名称</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<String> GetLbmcByZymc(String zymc, String extendProvinceName = null)
        {
            // Returns the non-empty type attributes of every Package grandchild whose type-name
            // attribute equals zymc. It returns an empty list when nothing matches or the package
            // is missing, and duplicates are kept.
            var lbmc = new List<String>();
            if (GY7ZUT0mIwW == null) { throw new Exception(Platform.Instance.Str["SPMA-3-D1D2-D3D4"]); }//"xml文件ProjectOverviewDataFiles.xml异常 ";

            XElement package = null;
            // The province roots are loaded lazily on first use, so KrpZUZlBWa9 is filled before
            // the key lookup below.
            if (!IsRootXElementExtendsInited)
            {
                InitRootXElementExtends();//初始化扩展省份的根节点
            }
            if (extendProvinceName == null)
            {
                package = GY7ZUT0mIwW.Element(Platform.Instance.Str["SPMA-16-D1D2-D3D4"]);//"Package"
            }
            else
            {
                // An unregistered province name leaves package null and produces an empty list
                // instead of an exception. Note that GY7ZUT0mIwW is still required above even when
                // a province is asked for.
                if (KrpZUZlBWa9.ContainsKey(extendProvinceName))
                {
                    package = KrpZUZlBWa9[extendProvinceName].Element(Platform.Instance.Str["SPMA-16-D1D2-D3D4"]);//"Package"
                }
            }
            if (package != null)
            {
                // Elements are filtered by the type-name attribute, but the value collected is the
                // separate type attribute; the list order follows document order.
                foreach (var item in package.Elements(Platform.Instance.Str["SPMA-1D-D1D2-D3D4"]).Elements().ToList().FindAll(e => e.AttribAsString(Platform.Instance.Str["SPMA-18-D1D2-D3D4"]) == zymc))
                {
                    var ss = item.AttribAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"]);
                    if (ss != "")
                    {
                        lbmc.Add(ss);
                    }
                }
            }
            return lbmc;
        }

        /// <summary>
        /// 根据专业名称获取专业类型集合
        /// </summary>
        /// <param name="zymc">专业名称--Zylb属性值</param>
        /// <param name="extendProvinceName">扩展的省份名称</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<String> GetLbmcByZymc2(String zymc, String extendProvinceName = null)
        {
            var lbmc = new List<String>();
            if (GY7ZUT0mIwW == null) { throw new Exception(Platform.Instance.Str["SPMA-3-D1D2-D3D4"]); }//"xml文件ProjectOverviewDataFiles.xml异常 ";

            XElement package = null;
            if (!IsRootXElementExtendsInited)
            {
                InitRootXElementExtends();//初始化扩展省份的根节点
            }
            if (extendProvinceName == null)
            {
                package = GY7ZUT0mIwW.Element(Platform.Instance.Str["SPMA-16-D1D2-D3D4"]);//"Package"
            }
            else
            {
                if (KrpZUZlBWa9.ContainsKey(extendProvinceName))
                {
                    package = KrpZUZlBWa9[extendProvinceName].Element(Platform.Instance.Str["SPMA-16-D1D2-D3D4"]);//"Package"
                }
            }
            if (package != null)
            {
                // This variant filters and collects the same attribute. Three matching elements
                // for "X" therefore give ["X","X","X"], while an empty zymc adds nothing because
                // empty values are skipped.
                foreach (var item in package.Elements(Platform.Instance.Str["SPMA-1D-D1D2-D3D4"]).Elements().ToList().FindAll(e => e.AttribAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"]) == zymc))//"Zylb"
                {
                    var ss = item.AttribAsString(Platform.Instance.Str["SPMA-17-D1D2-D3D4"]);//"Zylb"
                    if (ss != "")
                    {
                        lbmc.Add(ss);
                    }
                }
            }
            return lbmc;
        }
    }
}
