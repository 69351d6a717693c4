/*
 * Merges one XML template tree into a directory template tree in place, then walks down into
 * nested OC sections. ImportChildElement adds the running number to both title entries. It then
 * inserts CL entries for source PT values the directory lacks, carries over a filled SH block, and
 * reorders matching directory entries to follow the source. Next it calls itself for each
 * sub-template with the same counter, and finally trims the source OC sections and copies their
 * first entries into the matching directory OC nodes. Each call that completes adds one to the ref
 * counter, after its nested calls have added theirs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Xml.Linq;
using RaldaZa.QD2013.Data.Common;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.Data.Core.Template
{
    /// <summary>
    /// 整理模板目录工具类
    /// </summary>
    public partial class DirTemplateBll
    {
        /// <summary>
        /// 同步，把第二个模板目录结构合并到第一个
        /// 第二模板不改变，第一模板找到不存在新建
        /// 第二模板找到不存在就删除第二模板
        /// 第二模板找到存在就修改第一模板
        /// </summary>
        /// <param name="dirE"></param>
        /// <param name="sourceE"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ImportChildElement(XElement dirE, XElement sourceE, ref int num)
        {
            // 整理目录
            var dirFilterE = dirE.Elements(Names.CL).Select(f => f.Element(Names.D2));
            // Both queries are lazy, so later steps see the tree as earlier steps changed it;
            // dirFilterE yields the D2 children of dirE's CL entries and xmlFilterE the CL
            // children of sourceE's PT entries.
            var xmlFilterE = sourceE.Elements(Names.PT).Select(f => f.Element(Names.CL));

            var xmlTitle = xmlFilterE.FirstOrDefault(f => f.Attribute(Names.NM).Value == "--");
            // Example: with num 3, the source title "--" becomes "--(3)" and a directory title D2
            // value of "A" becomes "A-3".
            xmlTitle.SetAttributeValue(Names.NM, "--(" + num + ")");

            var dirTitle = dirFilterE.FirstOrDefault();
            dirTitle.SetAttributeValue(Names.D2, dirTitle.Attribute(Names.D2).Value + "-" + num);
            // Numbers new entries 1, 2, 3 and so on within this call, appended to the directory
            // title's PT value.
            var nextNum = 1;
            foreach (var xmlE in xmlFilterE)
            {
                var findElement = dirFilterE.FirstOrDefault(f => f.Attribute(Names.PT).Value == xmlE.Attribute(Names.PT).Value);
                if (findElement == null)
                {
                    // A source entry with no PT match in the directory gets a new CL built from
                    // the inline template. It takes the source's NM and PT and is inserted before
                    // the sibling of the directory title that carries the same PT, so it keeps the
                    // source's position.
                    var clE = dirTitle.ElementsAfterSelf().FirstOrDefault(f => f.Attribute(Names.PT).Value == xmlE.Attribute(Names.PT).Value);
                    var insE = XElement.Parse(@"<CL NM="""" MOD=""0"">
      <D2 D1=""-""></D2>
      <OC></OC>
    </CL>");
                    insE.Attribute(Names.NM).Value = xmlE.Attribute(Names.NM).Value;
                    insE.SetAttributeValue(Names.D2, dirTitle.Attribute(Names.PT).Value.ToString() + "-" + nextNum++.ToString());
                    insE.SetAttributeValue(Names.PT, xmlE.Attribute(Names.PT).Value);
                    clE.AddBeforeSelf(insE);
                }
            }

            //文件模板向目录模板合并数据
            {
                // Only the first source entry whose OC holds an SH child is merged. Its SH
                // replaces every SH under the matching directory entry's OC, and only when it has
                // child elements.
                var xml = xmlFilterE.FirstOrDefault(f => f.Element(Names.OC).Element(Names.SH) != null);
                var dir = dirFilterE.FirstOrDefault(f => f.Attribute(Names.PT).Value == xml.Attribute(Names.PT).Value);

                if (dir != null)
                {
                    var xmlShowNode = xml.Elements().FirstOrDefault(f => f.Name == Names.OC).Elements().FirstOrDefault(f => f.Name == Names.SH);
                    if (xmlShowNode != null)
                    {
                        var dirShowNode = dir.Elements().FirstOrDefault(f => f.Name == Names.OC);
                        if (dirShowNode != null)
                        {
                            if (xmlShowNode.HasElements)
                            {
                                dirShowNode.Elements(Names.SH).Remove();
                                dirShowNode.Add(xmlShowNode);
                            }
                        }
                    }
                }
            }




            // 计算填充目录
            {
                // Steps through the source entries after the first and the directory CL entries
                // after the first in parallel, stopping at the end of either list or when the
                // directory reaches an OC section.
                var nextxmlE = xmlFilterE.First().NextNode as XElement;
                var nextxhdirE = dirFilterE.First().Parent.NextNode as XElement;
                while (nextxmlE != null && nextxhdirE != null)
                {
                    if (nextxhdirE.Name == Names.OC)
                        break;

                    var nextdirxmlE = dirFilterE.FirstOrDefault(f => f.Attribute(Names.PT).Value == nextxmlE.Attribute(Names.PT).Value);
                    if (nextdirxmlE != null)
                    {
                        // A matched directory entry is placed before the current source entry, and
                        // its D2 match is removed so later lookups in dirFilterE cannot find it
                        // again.
                        nextxmlE.AddBeforeSelf(nextxhdirE);
                        nextdirxmlE.Remove();
                        nextxhdirE = nextxhdirE.ElementsAfterSelf().FirstOrDefault();
                    }
                    else
                        nextxhdirE = nextxhdirE.ElementsAfterSelf().FirstOrDefault();
                    nextxmlE = nextxmlE.NextNode as XElement;
                }

            }


            // 处理子目录模板
            {
                var dirsubs = dirE.Elements(Names.OC);
                var subs = sourceE.Elements(Names.OC).Select(f => f.Elements(Names.CL));

                foreach (var item in subs)
                {
                    // Each group of source sub-template CL entries is matched, by the PT of its
                    // first entry, against the children of dirE's first OC; with no match, that
                    // OC's last child becomes the target.
                    var subDirE = dirsubs.FirstOrDefault().Elements().FirstOrDefault(f => f.Attribute(Names.PT).Value == item.FirstOrDefault().Attribute(Names.PT).Value);
                    if (subDirE == null)
                    {
                        var subDirEs = dirsubs.FirstOrDefault().Elements();
                        subDirE = subDirEs.LastOrDefault();
                    }

                    foreach (var i in item)
                    {
                        // num is shared by reference, so nested calls raise it before this call
                        // adds its own one.
                        ImportChildElement(subDirE, i, ref num);
                    }
                }
                num = num + 1;
            }
            {
                // Trims each OC section of the source: result children are removed through a list
                // copy so enumeration survives the removal, then the first CL that is empty or
                // whose last node contains &nbsp;, then children with no OC child and none of PT,
                // NM or D2.
                foreach (var h in sourceE.Descendants("OC"))
                {
                    foreach (var item in h.Elements().Where(f => f.Name.ToString() == "result").ToList())
                    {
                        item.Remove();
                    }

                    var olde = h.Elements("CL").FirstOrDefault(f => !f.HasElements || f.LastNode.ToString().Contains("&nbsp;"));
                    if (olde != null)
                        olde.Remove();
                    
                    //删除多余节点
                    h.Elements().Where(f => f.Element("OC") == null && f.Attribute("PT") == null && f.Attribute("NM") == null && f.Attribute("D2") == null).Remove();
                }

                var subdirs = dirE.Elements(Names.OC);
                var subsources = sourceE.Elements(Names.OC);

                // Directory targets are the second child element of each dirE OC; source items are
                // the first child element of each sourceE OC.
                subdirs = subdirs.Select(f => f.FirstNode as XElement).Select(f => f.NextNode as XElement);
                subsources = subsources.Select(f => f.FirstNode as XElement);

                foreach (var sourceItem in subsources)
                {
                    var ss = sourceItem.Name.ToString();
                    // Only the first directory target is searched, by element name.
                    var da = subdirs.FirstOrDefault().Elements().FirstOrDefault(f => f.Name.ToString() == ss);
                    if (da != null)
                    {
                        foreach (var didde in da.Elements("OC"))
                        {
                            // The break limits the copy to the first child of the source item's
                            // OC, which takes each directory OC's NM and goes before that OC's
                            // first CL.
                            foreach (var sourceitemde in sourceItem.Element("OC").Elements())
                            {
                                sourceitemde.SetAttributeValue("NM", didde.Attribute("NM").Value);
                                didde.Element("CL").AddBeforeSelf(sourceitemde);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
