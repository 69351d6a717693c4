/*
 * Builds a list of De items for a project item by looking the item up in a per-province XML
 * configuration file. The file is read lazily into static fields on the first lookup. Each lookup
 * matches the item's SpecialtyName to a PublicInfo Value attribute, then its BH to a ZydeInfo
 * InfoName attribute under that element, and turns each ZYD child of the match into a De.
 */
using System;
using System.Collections.Generic;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using System.IO;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraRichEdit;

namespace RaldaZa.QD2013.QdViewShare
{
    public class ZydeHelper
    {

        /// <summary>
        /// Root of the loaded configuration; stays null when the file is absent, which also leaves
        /// _attributeNodeNames null.
        /// </summary>
        private static XElement _xroot = null;

        /// <summary>
        /// Result of the latest GetZydeList call, shared by all callers and reset to null at the
        /// start of each call.
        /// </summary>
        private static List<De> _list = null;

        /// <summary>
        /// Value attributes of every PublicInfo element; while this is null, each lookup calls
        /// SysInit again.
        /// </summary>
        private static List<XAttribute> _attributeNodeNames = null;

        /// <summary>
        /// Resolves the province config path, loads it only if the file exists, and caches the
        /// PublicInfo Value attributes; any exception is shown in a message box and swallowed,
        /// leaving the fields as they were.
        /// </summary>
        static void SysInit()
        {
            try
            {
                string configFile = QdPath.GetCurProvinceConfigFile(ConfigSetting.PrjInfoConfigFile);
                if(File.Exists(configFile))
                {
                    _xroot = XElementEx.Load(configFile);
                }
                if(_xroot != null)
                {
                    _attributeNodeNames = (from p in _xroot.Elements("PublicInfo").Attributes("Value") select p).ToList();
                }
            }
            catch(Exception exc)
            {
                SysUtils.ShowCxMsg(exc.Message, "系统异常");
            }
        }

        public static List<De> GetZydeList(IDocumentWorkspace workspace, XmItem xmItem)
        {
            try
            {
                XAttribute attr = null;
                _list = null;
                if(_attributeNodeNames == null)
                {
                    SysInit();
                }
                List<XAttribute> xAttributes = new List<XAttribute>();
                if(_attributeNodeNames != null)
                {
                    // Takes the first PublicInfo whose Value equals the item's SpecialtyName; that
                    // element's ZydeInfo children are the candidates for the BH match.
                    attr = _attributeNodeNames.Find((XAttribute p) => p.Value == xmItem.SpecialtyName);
                }
                if(attr != null && attr.Parent != null)
                {
                    xAttributes = (from p in attr.Parent.Elements("ZydeInfo").Attributes("InfoName") select p).ToList();
                }
                // Example: SpecialtyName X and BH 010101 need a PublicInfo with Value="X" holding
                // a ZydeInfo with InfoName="010101"; if either is missing, _list stays null and
                // null is returned.
                if(xAttributes.Find((XAttribute p) => p.Value == xmItem.BH) != null)
                {
                    XElement element = xAttributes.Find((XAttribute p) => p.Value == xmItem.BH).Parent;
                    if(element == null)
                    {
                        return null;
                    }
                    List<XElement> elements = (from p in element.Elements("ZYD") select p).ToList();
                    // A matched ZydeInfo with no ZYD children yields null rather than an empty
                    // list.
                    if(elements.Count <= 0)
                    {
                        return null;
                    }
                    _list = new List<De>();
                    elements.ForEach(delegate(XElement p)
                    {
                        // Each ZYD maps InfoName to BH, BQMC to MC and DW to DW; a missing
                        // attribute leaves that De field at its default, and GX is always set
                        // true.
                        De lex = new De();
                        XAttribute bh = p.Attribute("InfoName");
                        if(bh != null)
                        {
                            lex.BH = bh.Value;
                        }
                        XAttribute mc = p.Attribute("BQMC");
                        if(mc != null)
                        {
                            lex.MC = mc.Value;
                        }
                        XAttribute dw = p.Attribute("DW");
                        if(dw != null)
                        {
                            lex.DW = dw.Value;
                        }
                        lex.GX = true;
                        _list.Add(lex);
                    });
                }
                return _list;
            }
            catch(Exception exc)
            {
                // The error is reported to the user and the method falls through to return null.
                SysUtils.ShowCxMsg(exc.Message, "系统异常");
            }
            return null;
        }
    }
}
