/*
 * Builds the project node of an export XDocument. It takes an element from the document and stamps
 * it with attributes, then appends child elements in a fixed order, with a helper in this partial
 * class filling each one. Most values are read through LJQrMOZCNLF or from ProjectDoc. Several
 * missing values are replaced by empty strings or 0. The catalog list of ProjectDoc yields one
 * single-project element per Dxgc, numbered from 1, and child order in the output follows call
 * order.
 */
using RaldaZa.QD2013.Model;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出
    {
        /// <summary>
        /// 生成工程节点
        /// </summary>
        /// <param name="xml">导出文档</param>
        private void 生成工程节点(XDocument xml)
        {
            // Every attribute and child element written below is attached to this element, so all
            // later steps depend on what this call returns.
            XElement root = (XElement)CaQsukJtm6CQvOMORDO0(xml);
            // b is read once so it can be both tested and written; when rTeCOKJt4KkPxpkNu4V1
            // returns true for b, a fixed lookup value is written in its place.
            string b = LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234740));
            AddAttribute(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275514), rTeCOKJt4KkPxpkNu4V1(b) ? HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912) : b);
            AddAttribute(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(249204)));
            AddAttribute(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275564), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(255334)));
            AddAttribute(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292694), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292708));
            AddAttribute(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(249454), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(249466));
            AddAttribute(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275588), id3rMk24RSv(Kind));
            AddAttribute(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292722), (string)ENt4OZJtz1hBMbsIrA25(CaR1hTJtN9cuEVUOhGuA(ProjectDoc)));

            //工程概况
            XElement gcgk = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277546));
            生成工程概况(gcgk);

            // The summary element gets a single attribute read through
            // sy5BheJUrbEMqUVnMA0R(ProjectDoc), the same object that supplies two of the three
            // info items below.
            XElement summary = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275600));
            AddAttribute(summary, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245824), (string)z9TrSmJUjXYc99KcapD4(sy5BheJUrbEMqUVnMA0R(ProjectDoc)));

            XElement info = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278064));
            // All three info items pass an empty remark, so each still carries a remark attribute.
            添加信息项(info, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(264014), (string)hDMEp2JUG7YAC9n7aGpL(wEPAZrJU7VaAlE31xpMW(ProjectDoc)), "");
            添加信息项(info, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172554), (string)JtW2OvJUEhb5BP00BIQG(sy5BheJUrbEMqUVnMA0R(ProjectDoc)), "");
            添加信息项(info, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278090), (string)uAUhRUJU296aILqFdqyG(sy5BheJUrbEMqUVnMA0R(ProjectDoc)), "");

            XElement fileInfo = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277534));
            生成文件信息(fileInfo);

            XElement project = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275526));
            hmHrM9m6DZh(project, ProjectDoc);

            // dARrUB9Dvap is called with 1 before any single-project element is written, whether
            // or not the catalog list has entries.
            CatalogList<Dxgc> catalogs = ProjectDoc.Catalogs;
            dARrUB9Dvap(1);
            // A non-zero count gives each Dxgc its own element with a 1-based index in enumeration
            // order, so three catalogs produce indices 1, 2 and 3.
            if (MsDhZtJUbU2q8QIyApNw(catalogs) != 0)
            {
                int index = 1;
                foreach (Dxgc dxgc in catalogs)
                {
                    XElement dxgcNode = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440));
                    导出单项工程(dxgcNode, dxgc, index);
                    index++;
                }
            }
            else
            {
                // With a count of zero, one single-project element is still written, passing null
                // for the Dxgc and index 1, so 导出单项工程 must accept a null catalog.
                XElement dxgcNode = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440));
                导出单项工程(dxgcNode, null, 1);
            }

            // These three elements follow every single-project element, because they are appended
            // after the loop; each is filled by its own helper.
            XElement node1 = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292750));
            ERdrUgNnLk1(node1);
            XElement node2 = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292766));
            iBvrUuwP3jW(node2);
            XElement node3 = AddElement(root, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292782));
            l3IrU0MWxwI(node3);
        }

        /// <summary>
        /// 生成工程概况
        /// </summary>
        /// <param name="node">工程概况节点</param>
        private void 生成工程概况(XElement node)
        {
            // Each value here is read through LJQrMOZCNLF with its own key, except that the
            // attributes on this line and the next both read key 256000 and so carry the same
            // value.
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277558), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(255160)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(255986), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256000)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277594), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256000)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277618), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277606)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292796), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304752)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277642), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277630)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277664), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277654)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277684), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277674)));
            // These four attributes go through l7DrMBw5EKo rather than AddAttribute, passing the
            // same name and value arguments.
            l7DrMBw5EKo(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277706), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277694)));
            l7DrMBw5EKo(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277730), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256030)));
            l7DrMBw5EKo(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277754), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277742)));
            l7DrMBw5EKo(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277778), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277766)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277808), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256064)));
            // This attribute is always written with an empty value.
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292882), "");

            // The default-attribute child is always added; the extension child below is added only
            // when the Kind comparison returns true.
            XElement defaultNode = AddElement(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276162));
            填充默认属性(defaultNode);

            if (q71ie4Jt33Kg1ZAksoCH(Kind, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131572)))
            {
                XElement extNode = AddElement(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276174));
                填充扩展属性(extNode);
            }

            XElement items = AddElement(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278036));
            // Gcgk items of the project description are written in list order. An item whose value
            // makes rTeCOKJt4KkPxpkNu4V1 return true is skipped and leaves no element, so the
            // output can have fewer items than the list.
            foreach (GcgkItem item in ((Gcms)QZysx2Jtax3ENOhl41RG(ProjectDoc)).Gcgk)
            {
                if (rTeCOKJt4KkPxpkNu4V1(IuKyEnJtpWDMsAe1U2Js(item)))
                {
                    continue;
                }
                添加概况项(items, (string)i1kTaFJUqB6GW9qkt5Cx(item), (string)IuKyEnJtpWDMsAe1U2Js(item), "");
            }
        }

        /// <summary>
        /// Writes three empty text attributes, a fixed 0 number, and one number read with key
        /// 256090.
        /// </summary>
        private void 填充默认属性(XElement node)
        {
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277884), "");
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277918), "");
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277948), "");
            AddNumberAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277860), 0d);
            // If the check returns true for value, 0 is written; otherwise value is converted by
            // sXNCsiJUcDWIuxjTgAtk, while the extension helper reads the same key but converts it
            // with DhypqiJUJai9mDUQtJMH.
            string value = LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256090));
            AddNumberAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277836), rTeCOKJt4KkPxpkNu4V1(value) ? 0d : sXNCsiJUcDWIuxjTgAtk(value));
        }

        /// <summary>
        /// Mirrors the default helper but adds more empty attributes, one read value and a fixed 0
        /// number, ending with the same key-256090 number.
        /// </summary>
        private void 填充扩展属性(XElement node)
        {
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277980), LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295728)));
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277918), "");
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277948), "");
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292910), "");
            AddNumberAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292922), 0d);
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(282094), "");
            string value = LJQrMOZCNLF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256090));
            AddNumberAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277990), rTeCOKJt4KkPxpkNu4V1(value) ? 0d : DhypqiJUJai9mDUQtJMH(value));
        }

        /// <summary>
        /// Writes the same name, value and remark attributes as 添加信息项 and differs only in the
        /// element name; remark defaults to an empty string, so the attribute is present even when
        /// no remark is given.
        /// </summary>
        private void 添加概况项(XElement parent, string name, string value, string remark = "")
        {
            XElement item = AddElement(parent, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278048));
            AddAttribute(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), name);
            AddAttribute(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245824), value);
            AddAttribute(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), remark);
        }

        private void 添加信息项(XElement parent, string name, string value, string remark = "")
        {
            XElement item = AddElement(parent, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278076));
            AddAttribute(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), name);
            AddAttribute(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245824), value);
            AddAttribute(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), remark);
        }

        /// <summary>
        /// Writes three attributes. The first two are strings built from templates and passed
        /// through VaSrMVfPaD9, and the third is a value formatted with a format string from the
        /// lookup.
        /// </summary>
        private void 生成文件信息(XElement node)
        {
            string empty = string.Empty;
            // The first string comes from ECjSMgJUKoNY9JG0hliF with a template and a four-element
            // argument array whose last entry is an empty string.
            string first = (string)ECjSMgJUKoNY9JG0hliF(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57064), new object[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(284864), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292936), t4NNxtJU6kCcJHLdFrJT(), empty });
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(274278), VaSrMVfPaD9(first));
            // The second string comes from AfZMTWJUu6R9EAMQq3gv with a template and the results of
            // three parameterless calls, evaluated in argument order.
            string second = (string)AfZMTWJUu6R9EAMQq3gv(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292972), WLmB5qJUMsoJt83FU1GY(), hwjM6nJUTCkRJe2Faj5R(), JPgtuDJUWoAyYSGYmd7v());
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292998), VaSrMVfPaD9(second));
            // The value from icKD9CJUCEUZG0drHRJH is turned into text by its own ToString overload
            // with the looked-up format string, not by a culture-neutral path written here.
            AddAttribute(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293008), icKD9CJUCEUZG0drHRJH().ToString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293020)));
        }
    }
}
