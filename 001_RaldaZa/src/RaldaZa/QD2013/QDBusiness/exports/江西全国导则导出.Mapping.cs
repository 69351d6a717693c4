namespace RaldaZa.QD2013.QDBusiness.exports
{
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;
    using RaldaZa.QD2013.Model;

    public partial class 江西全国导则导出
    {
#if SECOND_COPY
        public Document ProjectDoc { get; set; }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string 按对照表转换(string a)
        {
            string str = string.Empty;
            // Two different input codes map to the same output here.
            if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(171982) || a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166676))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167996);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172108))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168004);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172044))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168012);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172064))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168020);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172084))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168028);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266288))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168036);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172166))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168044);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172136))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168052);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172188))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168060);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299908))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168068);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299920))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168786);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299936))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168794);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266300))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266208);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266312))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67216);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266324))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266216);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266338))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266224);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256164))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266232);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266370))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266240);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266386))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266248);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266398))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266256);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174436))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266264);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266410))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266272);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266420))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266280);
            }
            else
            {
                // Fallback for unmatched input. Callers get this value rather than an empty
                // string.
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183762);
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string 按第二对照表转换(string a)
        {
            string str = string.Empty;
            if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300008))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300190);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299978))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300126);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299966))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300094);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300028))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300206);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300000))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300174);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300050))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300254);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299992))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300158);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292004))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300110);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300056))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300270);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299958))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300078);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300036))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300238);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(164856))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300222);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299984))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300142);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299948))
            {
                str = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300062);
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string 读取值(string a)
        {
            pquyg3JKADytfxsswygN(dKmZwhJK5siUCpkfKNEi(), a);
            return (string)q56eX9JKhnU8r6hqL4m4(pquyg3JKADytfxsswygN(dKmZwhJK5siUCpkfKNEi(), a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 建立概况索引()
        {
            KLU7tqJKym3HqqZKQ8JB(c19ri3uBCA0());
            if (ProjectDoc != null)
            {
                foreach (GcgkItem item in ((Gcms)YHGV1WJ6uweAUBq1LPRE(ProjectDoc)).Gcgk)
                {
                    // Items with a null or empty path are skipped. When two items share the same
                    // transformed key, the first one stays and later ones are ignored, so Add
                    // never throws on a duplicate.
                    if (!string.IsNullOrEmpty(EB0ORdJJNAUJYlEbwN1R(item)) && !c19ri3uBCA0().ContainsKey((string)CL3hbjJ6Ve65Hgaq6C04(EB0ORdJJNAUJYlEbwN1R(item))))
                    {
                        // The key is stored in transformed form. Lookups must apply the same
                        // transform to the path, as the overview value reader does, or they will
                        // miss.
                        c19ri3uBCA0().Add((string)CL3hbjJ6Ve65Hgaq6C04(EB0ORdJJNAUJYlEbwN1R(item)), item);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string 取概况值(string a)
        {
            if (string.IsNullOrEmpty(a) || !c19ri3uBCA0().ContainsKey((string)CL3hbjJ6Ve65Hgaq6C04(a)))
                return "";
            // The cast requires the stored value to be a string or null; any other type throws
            // InvalidCastException.
            object temp = iZxpcMJ6dQWlXhidgcHO(c19ri3uBCA0()[(string)CL3hbjJ6Ve65Hgaq6C04(a)]);
            if (temp != null)
                return (string)temp;
            else
                return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private XElement 添加子元素(XElement node, string name)
        {
            XElement e = new XElement(name);
            node.Add(e);
            return e;
        }
    }
}
