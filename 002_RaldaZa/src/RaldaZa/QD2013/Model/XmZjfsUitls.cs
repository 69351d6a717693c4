/*
 * Picks an XmZjfs value by substring search, so the label only needs to contain a keyword. Null,
 * empty or unmatched text gives defZjfs.
 */
using System;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
  /// <summary>
  /// ./XmZjfs 助手 类
  /// </summary>
  public static class XmZjfsUitls
  {
      /// <summary>
      /// 获取专辑方式
      /// </summary>
      /// <param name="str">名称</param>
      /// <param name="defZjfs">无法识别时的默认值</param>
      public static XmZjfs ParseString(string str, XmZjfs defZjfs = XmZjfs.HjFs)
      {
          if (string.IsNullOrEmpty(str)) return defZjfs;
          // The order of the tests decides overlaps: text containing both "单价法" and "预算法" gives
          // DjFs.
          if (str.Contains("单价法"))
          {
              return XmZjfs.DjFs;
          }
          if (str.Contains("预算法"))
          {
              return XmZjfs.YjFs;
          }
          // With the default defZjfs this branch returns the same HjFs as the fallback; it differs
          // only when the caller passes another default.
          if (str.Contains("混合"))
          {
              return XmZjfs.HjFs;
          }

          return defZjfs;
      }
  }
}
