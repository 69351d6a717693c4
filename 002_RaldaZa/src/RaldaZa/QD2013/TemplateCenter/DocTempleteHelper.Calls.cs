using System;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.TemplateCenter
{
    /// <summary>
    /// 载入目录模板（DocTempleteHelper.LoadCatalog.cs）所调用的取值、设值，各对应模型的一个成员
    /// </summary>
    public static partial class DocTempleteHelper
    {
        internal static string AttribText(object element, string name)
        {
            return ((XElement)element).AttribAsString(name);
        }

        internal static object CatalogInfo(object catalog)
        {
            return ((GcCatalog)catalog).Info;
        }

        internal static void SetTempleteInfoMbid(object info, object value)
        {
            ((TempleteInfo)info).MBID = (string)value;
        }

        internal static void SetTempleteInfoMbmc(object info, object value)
        {
            ((TempleteInfo)info).MBMC = (string)value;
        }

        internal static void SetKeyValueCode(object item, object value)
        {
            ((GcKeyValue)item).Code = (string)value;
        }

        internal static void SetElementName(object element, object value)
        {
            ((Element)element).Name = (string)value;
        }

        internal static object GetElementName(object element)
        {
            return ((Element)element).Name;
        }

        //载入模板出错只记入日志，其余部分照常载入
        internal static void ReportLoadError(object message)
        {
            LogHelper.LogError((string)message);
        }

        internal static object ExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
    }
}
