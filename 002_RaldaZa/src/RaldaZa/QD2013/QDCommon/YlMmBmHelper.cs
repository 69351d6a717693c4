/*
 * Loads match rules from config/YlMmBm.xml under the directory given by
 * QdPath.GetCurrentProvincePath and tests whether a code string satisfies any of them.
 * YlMmBmHelper reads the file once, in its constructor, turning each data element into a
 * YlMmBmMatch; IsYlMmBh then tries the rules in file order and stops at the first hit. Each
 * YlMmBmMatch takes its mode from the Pattern attribute, either a range check through
 * ClBmUtils.BmInRange or a regular expression, and the range or expression itself from Subject.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using RaldaZa.QD2013.Model;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.QDCommon
{
    public class YlMmBmHelper
    {
        /// <summary>
        /// Rules in file order; empty when the file is missing, so IsYlMmBh then returns false for
        /// every input.
        /// </summary>
        List<YlMmBmMatch> m_ylMmbm = new List<YlMmBmMatch>();
        /// <summary>
        /// Becomes true only after every data element has been read.
        /// </summary>
        private bool m_LoadCustomDataFromXml = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public YlMmBmHelper()
        {
            LoadCustomDataFromXml();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCustomDataFromXml()
        {
            try
            {
                if (!m_LoadCustomDataFromXml)
                {
                    string path = Path.Combine(QdPath.GetCurrentProvincePath(), "config" + Path.DirectorySeparatorChar + "YlMmBm.xml");
                    if (File.Exists(path))
                    {
                        XDocument xdoc = XDocument.Load(path);
                        if (xdoc == null)
                        {
                            return;
                        }
                        // Only direct children of the root named data are read. If Load or a
                        // YlMmBmMatch constructor throws, the catch below swallows it, and any
                        // rules already added stay in the list.
                        foreach (XElement xe in xdoc.Root.Elements("data"))
                        {
                            YlMmBmMatch ym = new YlMmBmMatch(xe);
                            m_ylMmbm.Add(ym);
                        }
                        m_LoadCustomDataFromXml = true;
                    }
                }
            }
            catch
            { }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsYlMmBh(string bh)
        {
            bool ret = false;
            foreach (YlMmBmMatch ym in m_ylMmbm)
            {
                // A null or empty bh fails every rule, so the result is false.
                if (ym.IfMatch(bh))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
    }

    public class YlMmBmMatch
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public YlMmBmMatch(XElement e)
        {
            if (e != null)
            {
                // The explicit string conversion yields null when the attribute is absent, and
                // IfMatch treats a null Pattern as no match.
                Pattern = (string)(e.Attribute("Pattern"));
                Subject = (string)(e.Attribute("Subject"));
            }
        }

        private string m_Pattern;
        public string Pattern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Pattern; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Pattern = value; }
        }
        private string m_Subject;
        public string Subject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Subject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Subject = value; }
        }

        /// <summary>
        /// 正则表达式或编码区间匹配
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IfMatch(string bh)
        {
            bool bIfMatch = false;
            if (!string.IsNullOrEmpty(bh))
            {
                if (!string.IsNullOrEmpty(Pattern))
                {
                    // The comparison is case-sensitive, so any other value, such as "regex", never
                    // matches.
                    if (Pattern == "ClBmRange")
                    {
                        bIfMatch = ClBmRange(bh);
                    }
                    else if (Pattern == "RegEx")
                    {
                        bIfMatch = RegEx(bh);
                    }
                }
            }
            return bIfMatch;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ClBmRange(string a)
        {
            bool bIfMatch = false;
            if (!string.IsNullOrEmpty(Subject))
            {
                // A null or empty Subject is rejected before it reaches BmInRange.
                bIfMatch = ClBmUtils.BmInRange(a, Subject);
            }
            return bIfMatch;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RegEx(string a)
        {
            bool bIfMatch = false;
            if (!string.IsNullOrEmpty(Subject))
            {
                // The pattern is unanchored, so "01" matches both "0102" and "1010". An invalid
                // Subject makes this constructor throw ArgumentException, and the exception
                // reaches the IsYlMmBh caller.
                Regex regex = new Regex(Subject);
                bIfMatch = regex.IsMatch(a);
            }
            return bIfMatch;
        }
    }
}
