using System;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.文件调整
{
    /// <summary>
    /// 文件调整项目：按调整文件对工程执行（或撤销）一项调整；派生类按 Model 分类实现
    /// </summary>
    public class WjtzXm
    {
        public string ID { get; set; }
        public string Name { get; set; }
        /// <summary>调整类型（dj、fy、zh……）</summary>
        public string Model { get; set; }
        public string Group { get; set; }
        public string GroupType { get; set; }
        public string Area { get; set; }
        public string Tips { get; set; }
        public string Remark { get; set; }
        public string Descript { get; set; }
        public string PerformDate { get; set; }
        /// <summary>计税方式</summary>
        public string Jsfs { get; set; }
        /// <summary>计价方式</summary>
        public string JjFs { get; set; }
        public string AssistFile { get; set; }
        public string SynFile { get; set; }
        public string DocFile { get; set; }
        /// <summary>调整数据文件；为空时用 Element 中的配置</summary>
        public string DataFile { get; set; }
        public XElement Element { get; set; }
        public bool Visible { get; set; } = true;
        public bool DefaultExec { get; set; }
        public bool IsExec { get; set; }
        /// <summary>作为综合调整的子项执行</summary>
        public bool IsInMultiple { get; set; }
        public Document Document { get; set; }
        protected bool Loaded { get; set; }

        public virtual void LoadDataFile()
        {
            Loaded = true;
        }

        /// <summary>执行（或撤销）：不是本工程地区的调整不做；做时记入工程的计价依据，再对工程的各目录执行</summary>
        public virtual void DoExecWjtz()
        {
            if (!string.IsNullOrEmpty(Area) && Area != Document.GcInfo.Region)
                return;
            Document.Jjyj.SetWjtzXm(Name, IsExec);
            Action<GcCatalog> each = c => DoExecWjtz(c);
            Document.ForEachCatalogs(each, true, true);
        }

        /// <summary>对一个元素的调整由各类调整写出；没有文件写出的（本类与 WjtzXmModels.cs 的各类）不改动元素</summary>
        public virtual void DoExecWjtz(Element element)
        {
        }
    }
}
