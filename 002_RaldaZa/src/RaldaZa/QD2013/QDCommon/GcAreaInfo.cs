/*
 * Reads a City/Area XML file once in the constructor and maps each City Name to the Name values of
 * its Area children, leaving out any area named "全省". If the file is absent, the element stays
 * null and both methods return an empty collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDCommon
{
    public class GcAreaInfo
    {
        readonly XElement xe;
        public GcAreaInfo(string path)
        {
            if(File.Exists(path))
            xe = XElementEx.Load(path);
        }

        /// <summary>
        /// 返回城市列表
        /// </summary>
        /// <returns></returns>
        public SortedList GetCityList()
        {
            var ret = new SortedList();
            if (xe == null)
                return ret;
            foreach (var sel in xe.Elements("City"))
            {
                var list = (from xe in sel.Elements("Area") where xe.Attribute("Name").Value != "全省" select xe.Attribute("Name").Value).ToList();
                // SortedList keeps cities ordered by name, and a repeated city name makes Add
                // throw. A City or Area element without a Name attribute throws on .Value.
                ret.Add(sel.Attribute("Name").Value, list);
            }
            return ret;
        }

        public Dictionary<string, List<string>> GetAreaList()
        {
            var ret = new Dictionary<string, List<string>>();
            if (xe == null)
                return ret;
            foreach (var sel in xe.Elements("City"))
            {
                var list = (from xe in sel.Elements("Area") where xe.Attribute("Name").Value != "全省" select xe.Attribute("Name").Value).ToList();
                ret.Add(sel.Attribute("Name").Value, list);
            }
            return ret;
        }
    }
}
