using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    // 江西全国导则导出.Mapping.cs 所调的概况索引读取：索引为 GcgkDict，键为概况项的 Code（去空白，同 1.2__.cs、________.cs 按 Trim 后的名称建索引），值为其 Value
    partial class 江西全国导则导出
    {
        private Dictionary<string, GcgkItem> c19ri3uBCA0() => GcgkDict;

        private Dictionary<string, GcgkItem> dKmZwhJK5siUCpkfKNEi() => GcgkDict;

        private static void KLU7tqJKym3HqqZKQ8JB(Dictionary<string, GcgkItem> dict) => dict.Clear();

        private static GcgkItem pquyg3JKADytfxsswygN(Dictionary<string, GcgkItem> dict, string key) => dict[key];

        private static object q56eX9JKhnU8r6hqL4m4(GcgkItem item) => item.Value;

        private static object iZxpcMJ6dQWlXhidgcHO(GcgkItem item) => item.Value;

        private static object YHGV1WJ6uweAUBq1LPRE(Document doc) => doc.Gcms;

        private static string EB0ORdJJNAUJYlEbwN1R(GcgkItem item) => item.Code;

        private static object CL3hbjJ6Ve65Hgaq6C04(string text) => text.Trim();
    }
}
