/*
 * Rebuilds a catalog's PropItems from the Program/Fyplane entries of its project template XML,
 * then puts values back onto the new items, and reruns five ResetFyTable calls when a catalog's
 * template changes. ResetFyTj takes a copy of the current items before clearing them, because that
 * copy is the last source of values it applies. Each Delete and Add is reported through
 * MementoMonitorVistor. ResetTemplateOnFyTjChange handles Fxgc in every summary mode, but handles
 * Dwgc only in the 单位工程 mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.Tools;
using RaldaZa.QD2013.QDCommon;




namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        #region 工程信息
        /// <summary>
        /// 重置该工程的费用信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResetFyTj(GcCatalog gcCatalog, string id)
        {
            string xmlPath = "";
            GcPropList gcPropList = null;
            XElement program = null;
            List<GcProp> defProp = null;
            IEnumerable<XElement> fyplane = null;

            // A null catalog or empty id returns quietly, while a missing template item or
            // template file is raised as an exception below.
            if (gcCatalog == null) return;
            if (string.IsNullOrEmpty(id)) return;

            var ret = TemplateManager.GetProjectTemplateItem(id, Properties.Resources.ProjectTemplateClassName);
            if (ret == null) ExceptionManager.Raise(typeof(ArgumentNullException), string.Format(Properties.Resources.ErrorNotExistTemp, id));
            xmlPath = ret.Path;
            if (!File.Exists(xmlPath)) ExceptionManager.Raise(typeof(FileNotFoundException), string.Format(Properties.Resources.ErrorNotExistTempFile, xmlPath));

            var doc = XElementEx.Load(xmlPath);
            // The copy keeps the values the user had before the reset, so they can be written back
            // onto the rebuilt items at the end.
            gcPropList = gcCatalog.PropItems.Copy(null);
            program = doc.Element("Program");

            if (program != null)
            {
                fyplane = program.Elements("Fyplane");
                // Delete mementos are built for every existing item and sent in reverse order
                // before the list is cleared, so each removal is reported.
                List<IMemento> mementos = gcCatalog.PropItems.Select<GcProp, IMemento>(p => p.GenerateMemento(MementoKind.Delete)).ToList();
                mementos.Reverse();
                MementoMonitorVistor.Notify(() => mementos);
                gcCatalog.PropItems.Clear();

                foreach (XElement fye in fyplane)
                {
                    // Scope filtering happens only in the 单位工程 mode; in other modes every Fyplane
                    // entry is added. An Fxgc keeps entries with an empty scope, but a Dwgc gets
                    // no such exemption and keeps only entries whose scope contains the Dwgc
                    // marker.
                    if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
                    {
                        string scope = fye.AttribAsString(DocGrammarDef.STRING_FYSCOPE);
                        if (gcCatalog is Fxgc && !string.IsNullOrEmpty(scope) && !scope.Contains(DocGrammarDef.STRING_SCOPE_FXGC))
                            continue;
                        if (gcCatalog is Dwgc && !scope.Contains(DocGrammarDef.STRING_SCOPE_DWGC))
                            continue;
                    }

                    GcProp fy = gcCatalog.PropItems.Add();
                    fy.MC = fye.AttribAsString(DocGrammarDef.STRING_FYMC);
                    fy.Name = fye.AttribAsString(DocGrammarDef.STRING_FYNAME);
                    fy.Value = fye.AttribAsString(DocGrammarDef.STRING_FYVALUE);
                    fy.DefaultValue = fye.AttribAsString(DocGrammarDef.STRING_FYDEFAULT);
                    // Visible falls back to false when the attribute is absent or cannot be read
                    // as a bool.
                    fy.Visible = fye.AttribAs<bool>(DocGrammarDef.STRING_FYVISIBLE, false);
                    fy.Unit = fye.AttribAsString(DocGrammarDef.STRING_FYUNIT);
                    fy.Remark = fye.AttribAsString(DocGrammarDef.STRING_FYREMARK);
                    fy.Category = fye.AttribAsString(DocGrammarDef.STRING_FYCATEGORY);
                    MementoMonitorVistor.Notify(() => fy.GenerateMemento(MementoKind.Add));
                }
            }

            // Each value from ReversalProps goes to the first item with the same name, if that
            // item has no option list or the value is one of its options. For example,
            // DefaultValue "A;B;C" accepts "B" but leaves the item untouched for "D".
            defProp = gcCatalog.ReversalProps(false);
            if (defProp.Count > 0)
            {
                foreach (var item in defProp)
                {
                    foreach (var prop in gcCatalog.PropItems)
                    {
                        if (string.IsNullOrEmpty(prop.DefaultValue) && string.Equals(prop.Name, item.Name))
                        {
                            prop.Value = item.Value;
                            break;
                        }
                        // Reached only when DefaultValue is non-empty, or when it is empty but the
                        // name differs. A setting with another name or without options is skipped.
                        if (!string.Equals(prop.Name, item.Name) || !prop.DefaultValue.Split(';').Contains(item.Value))
                            continue;
                        prop.Value = item.Value;
                        break;
                    }
                }
            }

            // If the pre-reset copy is empty, the values from ReversalProps are the final ones.
            if (gcPropList == null || gcPropList.Count <= 0) return;

            // The saved values are applied last, so they override ReversalProps values for the
            // same name. An item with an empty DefaultValue accepts any value, and only the first
            // item with a matching name is updated.
            foreach (var curProp in gcPropList)
            {
                foreach (var targetProp in gcCatalog.PropItems)
                {
                    if (curProp.Name != targetProp.Name)
                        continue;
                    if (!string.IsNullOrEmpty(targetProp.DefaultValue) && !targetProp.DefaultValue.Split(';').Contains(curProp.Value))
                        continue;
                    targetProp.Value = curProp.Value;
                    break;
                }
            }

            // The copy has served its purpose once its values are written back.
            gcPropList.Clear();
        }
        #endregion

        #region 模板
        /// <summary>
        /// 项目信息、工程信息的信息模板发生变化后的处理
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResetTemplateOnFyTjChange(GcCatalog gcCatalog)
        {
            string gcId = "", xmId = "";

            // Unlike ResetFyTj, a null catalog here is raised as an error rather than ignored.
            if (gcCatalog == null) ExceptionManager.Raise(typeof(ArgumentNullException), Properties.Resources.ErrorCatalogIsNull);

            // An Fxgc is reset from its own MBID whatever the summary mode is; an empty MBID makes
            // this a no-op.
            if (gcCatalog is Fxgc)
            {
                xmId = gcCatalog.Info.MBID;
                if (string.IsNullOrEmpty(xmId)) return;
                ResetFyTable(gcCatalog, xmId, Properties.Resources.ResTempleteGcgc, "", "", false, false);
                ResetFyTable(gcCatalog, xmId, Properties.Resources.ResTempleteGcik, "", "", false, false);
                ResetFyTable(gcCatalog, xmId, Properties.Resources.ResTempleteGcce, "", "", false, false);
                ResetFyTable(gcCatalog, xmId, Properties.Resources.ResTempleteGcfy, "", "", false, false);
                ResetFyTable(gcCatalog, xmId, Properties.Resources.ResTempleteGcqt, "", "", false, false);
                return;
            }

            // Any other catalog is handled only when it is a Dwgc in the 单位工程 mode; everything
            // else is left unchanged.
            if (AppSetting.CurCalcHzFs != 工程汇总方式.单位工程) return;
            if (!(gcCatalog is Dwgc)) return;

            gcId = gcCatalog.Info.MBID;
            if (string.IsNullOrEmpty(gcId)) return;
            ResetFyTable(gcCatalog, gcId, Properties.Resources.ResTempleteGcgc, "", "", false, false);
            ResetFyTable(gcCatalog, gcId, Properties.Resources.ResTempleteGcik, "", "", false, false);
            ResetFyTable(gcCatalog, gcId, Properties.Resources.ResTempleteGcce, "", "", false, false);
            ResetFyTable(gcCatalog, gcId, Properties.Resources.ResTempleteGcfy, "", "", false, false);
            ResetFyTable(gcCatalog, gcId, Properties.Resources.ResTempleteGcqt, "", "", false, false);
        }
        #endregion
    }
}
