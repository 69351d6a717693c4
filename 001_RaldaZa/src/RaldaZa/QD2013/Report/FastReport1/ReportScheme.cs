/*
 * Builds a report scheme from an XML element's attributes and decides whether it applies to a
 * given set of key/value pairs. IsMatch substitutes the dictionary's values into the scheme's
 * condition text, then Match splits the result on ';' and checks each clause with IsSatisfied. A
 * match needs every clause to hold and the number of holding clauses to equal the number of
 * substituted keys. IsQdJj and IsDeJj compare Type against two fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

///+---------------------------------------------+
/// 报表方案
///+---------------------------------------------+
namespace RaldaZa.QD2013.Report.FastReport1
{
    public class ReportScheme
    {
        //方案名
        private string _Name;
        //是否是默认方案
        private bool _Def;
        //方案适用的类型
        private string _Type;
        //条件
        private string _Condition;
        //分组
        private List<ReportGroup> _Groups;

        //从xml创建
        public ReportScheme(XElement xElement)
        {
            // A null element returns before Groups is created, so Groups stays null.
            if (xElement == null)
            {
                return;
            }

            // The Name attribute is read without a null check, so a missing Name (or a Def value
            // that bool.Parse rejects) jumps to the empty catch and leaves the later properties
            // unset.
            try
            {
                Name = (string)xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466)).Value;
                if (xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229936)) != null)
                {
                    Def = bool.Parse((string)(xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229936))).Value);
                }
                if (xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(23750)) != null)
                {
                    Type = (string)(xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(23750))).Value;
                }
                if (xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(202364)) != null)
                {
                    Condition = (string)(xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(202364))).Value;
                }
                RelatedElement = xElement;
            }
            catch
            {
            }
            // Reached whenever the element is non-null, even after a caught exception, so Groups
            // is then an empty list.
            Groups = new List<ReportGroup>();
        }

        //是否能匹配key_values
        public bool IsMatch(Dictionary<string, string> key_values)
        {
            // An empty or null condition never matches.
            if (!String.IsNullOrEmpty(Condition))
            {
                String condit = Condition;
                Int32 mcount = 0;
                foreach (var kv in key_values)
                {
                    // Only keys followed by the looked-up suffix count, but Replace then swaps
                    // every occurrence of the key text in the condition.
                    if (!String.IsNullOrEmpty(condit) && condit.Contains(kv.Key + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(26152)))
                    {
                        condit = condit.Replace(kv.Key, kv.Value);
                        mcount++;
                    }
                }
                // With an empty dictionary mcount is 0, and since a non-empty condition always
                // gives at least one clause, the match fails.
                if (Match(condit, mcount))
                {
                    return true;
                }
            }
            return false;
        }

        //是否匹配
        private Boolean Match(String a, Int32 b)
        {
            Boolean temp = true;
            Int32 mcount = 0;
            if (!String.IsNullOrEmpty(a))
            {
                List<string> l = GetList(a);
                foreach (var v in l)
                {
                    Boolean result = IsSatisfied(v);
                    if (result)
                    {
                        mcount++;
                    }
                    temp &= result;
                }
            }

            // One failed clause rejects the whole condition, whatever the counts.
            if (!temp) return false;

            // Example: "x=x;y=y" with b=2 gives true, but with b=1 gives false because two clauses
            // held.
            return mcount == b;
        }

        //单个条件是否成立
        private bool IsSatisfied(string v)
        {
            // The loop body runs once; every path returns or breaks.
            while (true)
            {
                if (String.IsNullOrEmpty(v))
                {
                    return false;
                }
                String[] s = v.Split('=');
                // A clause holds only when it has exactly one '=' and identical text on both
                // sides; "a=a=a" or "a=b" fails.
                if (s.Length != 2 || s[0] != s[1])
                {
                    return false;
                }
                break;
            }

            return true;
        }

        //从; 分割的字符串中得到list
        private List<string> GetList(string str)
        {
            List<string> result = new List<string>();
            if (!String.IsNullOrEmpty(str))
            {
                // Empty entries are kept, so a trailing ';' adds an empty clause that IsSatisfied
                // rejects.
                String[] andStr = str.Split(';');
                result.AddRange(andStr);
            }
            return result;
        }

        //是否是清单计价
        public Boolean IsQdJj()
        {
            // A null Type makes both type checks return false.
            return Type == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229946);
        }

        //是否是定额计价
        public Boolean IsDeJj()
        {
            return Type == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229958);
        }



        //+-----------------------------------------------+

        //方案名
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        //是否默认的方案
        public bool Def
        {
            get { return _Def; }
            set { _Def = value; }
        }

        //方案要使用的类型
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        //方案使用的条件
        public string Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }

        //分组
        public List<ReportGroup> Groups
        {
            get { return _Groups; }
            set { _Groups = value; }
        }

        //该报表方案对应的xml节点
        public XElement RelatedElement
        {
            // Set only when all attribute reads succeed.
            get { return _RelatedElement; }
            set { _RelatedElement = value; }
        }
        private XElement _RelatedElement;
    }
}
