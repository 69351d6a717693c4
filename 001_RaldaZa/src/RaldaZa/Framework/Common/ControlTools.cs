/*
 * Reads typed values from XML element attributes: a missing attribute reads as an empty string,
 * and the generic reader converts non-empty text with ToOrOther, falling back to the caller's
 * default.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;


namespace RaldaZa.Framework.Common
{
    static class ControlTools
    {
        public static XTResult _<XTResult>(this XElement thiz, XName xName, XTResult defaultValue = default(XTResult))
        {
            string str = thiz.xmlAttributeValue(xName);
            if (!string.IsNullOrEmpty(str))
                return str.ToOrOther<XTResult>(defaultValue);

            return defaultValue;
        }
        public static string xmlAttributeValue(this XElement thiz, XName xName)
        {
            XAttribute attr = thiz.Attribute(xName);

            if (attr != null)
                return attr.Value;

            // An empty string rather than null lets the generic reader treat a missing attribute
            // and an empty one the same way.
            return "";
        }
    }
}
