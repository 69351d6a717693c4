/*
 * Dispatches element change notifications by runtime type and moves project information between a
 * Document and a zlib-compressed string. For XmItem and HLItem the handlers end by calling
 * SetRelevantHlCalcState on an XmItem whose IsYzhjItem is true. The export method builds text with
 * GcDzInfoExport and compresses it. The two import methods expect that compressed form, decompress
 * it and pass it to GcDzInfoImport. They log failures instead of throwing.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.Export;
using RaldaZa.QD2013.Model.Import;
using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 文档扩展通用函数
    /// </summary>
    public static class DocumentUntils
    {
        //element数据通知命令
        /// <summary>
        /// 通知接收结果函数
        /// </summary>
        /// <param name="element">表示 数据更新 通知类型</param>
        public static void ElementNotifyChanged(Element element )
        {
            if (element == null) return;
            // Checks run in this order, so an element matching several types is handled only by
            // the first match.
            if (element is XmItem) OnXmItemChanged(element as XmItem);
            else if (element is FyItem) OnFyItemChanged(element as FyItem);
            else if (element is HLItem) OnHlItemChanged(element as HLItem);

        }

        static void OnFyItemChanged(object a)
        {
        }

        static void OnXmItemChanged(object a)
        {
            if (a == null) return;

            // A direct cast is safe here because the only caller passes an object already known to
            // be an XmItem.
            XmItem xm = (XmItem)a;
            if (xm.IsYzhjItem)
            {
                xm.SetRelevantHlCalcState();
            }
        }

        static void OnHlItemChanged(object a)
        {
            if (a == null) return;

            HLItem item = (HLItem)a;
            // The predicate limits the result to an XmItem with IsYzhjItem set; if none is found,
            // the method returns with no state change.
            XmItem xm = item.ReversalParent<Element, XmItem>(false, (x) => { return x.IsYzhjItem; });

            if (xm == null) return;

            xm.SetRelevantHlCalcState();
        }


        /// <summary>
        /// 转为导则表
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static string 转为导则信息表(this Document document)
        {
            string s = new GcDzInfoExport(document).ToString();
            // An empty export yields string.Empty rather than the compressed form of an empty
            // string.
            if (string.IsNullOrEmpty(s)) return string.Empty;
            return s.CompressZlib();
        }


        /// <summary>
        /// 从导则表中读取工程信息
        /// </summary>
        /// <param name="document"></param>
        /// <param name="gcdzinfo"></param>
        public static void 读取导则信息表(this Document document,string gcdzinfo)
        {
            // Null or empty input leaves the document untouched.
            if (string.IsNullOrEmpty(gcdzinfo)) return;
            try
            {
                // The using block disposes the importer even when decompression or parsing throws.
                using (GcDzInfoImport import = new GcDzInfoImport(document))
                {
                    import.Parse(gcdzinfo.DecompressZlib());
                }
            }
            catch (Exception ex)
            {
               // Only the message is logged; callers get no exception and no failure result.
               LogHelper.LogError("解析导则表中工程信息发生错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 将导入导则表进行分类
        /// </summary>
        /// <param name="fxgc"></param>
        /// <param name="gcdzinfo"></param>
        /// <param name="xh"></param>
        public static void GetFybForDxgcByDz(this Fxgc fxgc, string gcdzinfo,string xh) 
        {
            if (string.IsNullOrEmpty(gcdzinfo)) return;
            try
            {
                // This is the same importer, built from an Fxgc instead of a Document; xh is
                // passed through unchanged to SetZhdjbByDxgc.
                using (GcDzInfoImport import = new GcDzInfoImport(fxgc))
                {
                    import.SetZhdjbByDxgc(gcdzinfo.DecompressZlib(),xh);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("解析导则表中工程信息发生错误：" + ex.Message);
            }

        }


    }
}
