/*
 * Extension methods on XmlNode that clear a node's children and read typed attribute values. Each
 * reader returns the caller's default when the node has no attribute collection, the attribute is
 * absent, or its text cannot be converted. The readers never modify the node, and none depends on
 * another.
 */
using System;
using System.Xml;
using System.Drawing;
namespace RaldaZa.UIControl
{
    public static partial class XmlNodeExtensions
    {
       public static void RemoveChilds(this XmlNode xmlNode)
        {            
            if (xmlNode.HasChildNodes)
            {
                // Walks backwards because ChildNodes is a live list: removing from the front would
                // shift later nodes down, and an ascending index would skip every other child.
                for (int i = xmlNode.ChildNodes.Count - 1; i >= 0; i--)
                {
                    xmlNode.RemoveChild(xmlNode.ChildNodes[i]);
                }
            }
        }

       public static bool ReadBool(this XmlNode xmlNode, string attributeName, bool def)
        {          
            bool returnValue = def;
            // Attributes is null for nodes such as text or comment nodes, so this guard makes the
            // readers return def instead of throwing.
            if (xmlNode.Attributes != null)
            {
                XmlAttribute xmlAttribute = (XmlAttribute)xmlNode.Attributes[attributeName];
                if (xmlAttribute != null)
                {
                    bool result;
                    // TryParse accepts "true" or "false" in any letter case, so text such as "1"
                    // or "yes" falls back to def.
                    if (bool.TryParse((string)xmlAttribute.Value, out result))
                    {
                        return result;
                    }
                }
            }
            return returnValue;
        }

       public static double ReadDouble(this XmlNode xmlNode, string attributeName, double def)
        {            
            double returnValue = def;
            if (xmlNode.Attributes != null)
            {
                XmlAttribute xmlAttribute = (XmlAttribute)xmlNode.Attributes[attributeName];
                if (xmlAttribute != null)
                {
                    double result;
                    // Parsing follows the current culture's number format, so which decimal
                    // separator is accepted depends on the machine's culture settings.
                    if (double.TryParse((string)xmlAttribute.Value, out result))
                    {
                        return result;
                    }
                }
            }
            return returnValue;
        }

       public static int ReadInt(this XmlNode xmlNode, string attributeName, int def)
        {            
            int returnValue = def;
            if (xmlNode.Attributes != null)
            {
                XmlAttribute xmlAttribute = (XmlAttribute)xmlNode.Attributes[attributeName];
                if (xmlAttribute != null)
                {
                    int result;
                    // Text such as "12.0", or numbers beyond the Int32 range, fails to parse and
                    // yields def.
                    if (int.TryParse((string)xmlAttribute.Value, out result))
                    {
                        return result;
                    }
                }
            }
            return returnValue;
        }

       public static string ReadString(this XmlNode xmlNode, string attributeName, string def)
        {
            string returnValue = def;
            if (xmlNode.Attributes != null)
            {
                XmlAttribute xmlAttribute = (xmlNode.Attributes[attributeName]);
                if (xmlAttribute != null)
                {
                    // An attribute that is present but empty returns its empty text rather than
                    // def.
                    returnValue = (string)xmlAttribute.Value;
                }
            }
            return returnValue;
        }

       /// <summary>
       /// This overload of ReadString is chosen when the default is a DateTime; it parses with the
       /// current culture.
       /// </summary>
       public static DateTime ReadString(this XmlNode xmlNode, string attributeName, DateTime def)
        {
            DateTime returnValue = def;
            if (xmlNode.Attributes != null)
            {
                XmlAttribute xmlAttribute = (XmlAttribute)xmlNode.Attributes[attributeName];
                if (xmlAttribute != null)
                {
                    DateTime dateTime;
                    if (DateTime.TryParse((string)xmlAttribute.Value, out dateTime))
                    {
                        returnValue = dateTime;
                    }
                }
            }
            return returnValue;
        }

       public static Color ReadColor(this XmlNode xmlNode, string attributeName, Color def)
        {
            Color returnValue = def;
            if (xmlNode.Attributes != null)
            {
                XmlAttribute xmlAttribute = (XmlAttribute)xmlNode.Attributes[attributeName];
                if (xmlAttribute != null)
                {
                    try
                    {
                        // The text must be a decimal integer packing ARGB with alpha in the high
                        // byte, e.g. "-16777216" is 0xFF000000, opaque black. Format and overflow
                        // errors are swallowed, so def is kept.
                        returnValue = Color.FromArgb(Convert.ToInt32((string)xmlAttribute.Value));
                    }
                    catch
                    { }
                }
            }
            return returnValue;
        }
    }
}
