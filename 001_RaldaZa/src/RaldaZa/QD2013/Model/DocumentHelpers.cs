using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        [NonSerialized]
        private DocumentHelpers _helpers;
        private GcSettings _settings;
        private Jjyj _jjyj;
        private JsgzInfo _jsgzInfo;
        private PrintsetInfo _printsetInfo;
        private GcClTable _gcClTable;

        public GcSettings Settings { get => Owned(ref _settings); set => _settings = value; }

        //计价依据
        public Jjyj Jjyj { get => Owned(ref _jjyj); set => _jjyj = value; }

        public JsgzInfo JsgzInfo { get => Owned(ref _jsgzInfo); set => _jsgzInfo = value; }

        public PrintsetInfo PrintsetInfo { get => Owned(ref _printsetInfo); set => _printsetInfo = value; }

        public GcClTable GcClTable { get => Owned(ref _gcClTable); set => _gcClTable = value; }

        //工程精度设置，ProjectCalcAccuracyHelper 载入与保存
        public AccuracySetting AccuracySetting { get; set; }

        public DocumentHelpers GetHelpers()
        {
            return _helpers ?? (_helpers = new DocumentHelpers(this));
        }
    }

    public class DocumentHelpers
    {
        public DocumentHelpers(Document doc)
        {
            CljgHelper = new CljgHelper(doc);
            QfLbHelper = new QfLbHelper(doc);
        }

        public CljgHelper CljgHelper { get; private set; }

        public QfLbHelper QfLbHelper { get; private set; }
    }

    /// <summary>
    /// 工程的材料价格表（Document.ClItems）：定额材料按编码对到表中的一项，价格以表为准
    /// </summary>
    public partial class CljgHelper
    {
        private readonly Document _doc;

        public CljgHelper(Document doc)
        {
            _doc = doc;
        }

        private static bool SameMcGgDw(ClItem a, ClItem b)
        {
            return a.MC == b.MC && a.GG == b.GG && a.DW == b.DW;
        }

        public ClItem FindMaterial(ClItem item, bool byMcGgDw)
        {
            return _doc.ClItems.FirstOrDefault(c => byMcGgDw ? SameMcGgDw(c, item) : c.BH == item.BH);
        }

        //找不到时按 item 新建；newBh：编码已被别的材料占用时给新材料新编码
        public ClItem FindAndNewMaterial(ClItem item, bool byMcGgDw, bool newBh)
        {
            ClItem mat = FindMaterial(item, byMcGgDw);
            if (mat != null && (byMcGgDw || !newBh || SameMcGgDw(mat, item)))
                return mat;
            mat = new GcClItem { BH = newBh && mat != null ? NewBh(item.BH) : item.BH, MC = item.MC, GG = item.GG, DW = item.DW, LB = item.LB, DJ = item.DJ, JJ = item.JJ };
            mat.Ident = Identifier.GuidToLongId();
            _doc.ClItems.Add(mat);
            return mat;
        }

        private string NewBh(string bh)
        {
            int i = 1;
            while (_doc.ClItems.Any(c => c.BH == bh + "@" + i))
                i++;
            return bh + "@" + i;
        }

        //编码与名称规格单位不同的材料重了时改用新编码；改了返回 true
        public bool CheckAndNewMaterialBH(HLItem hl, bool byMcGgDw)
        {
            string bh = hl.BH;
            hl.BH = FindAndNewMaterial(hl, byMcGgDw, true).BH;
            return hl.BH != bh;
        }

        //工程用到的信息价、价格文件，按标识
        public XxjFileItem GetXxjFile(long id)
        {
            return _doc.GcClTable.XxjFileItems.FirstOrDefault(f => f.Ident == id);
        }

        public JxtbFileItem GetJxtbFile(long id)
        {
            return _doc.GcClTable.JxtbFileItems.FirstOrDefault(f => f.Ident == id);
        }

        public void FindAndUpdateMaterial(ClItem item, double dj)
        {
            FindAndNewMaterial(item, false, false).DJ = dj;
        }

        //元素下各工料机取价格表中的价格
        public void ApplyLastestCljg(Element e)
        {
            var items = new List<HLItem>();
            if (e is HLItem)
                items.Add((HLItem)e);
            items.AddRange(e.GetHlItems(XmListType.All));
            foreach (HLItem hl in items)
            {
                ClItem mat = FindMaterial(hl, false);
                if (mat != null && hl.DJ != mat.DJ)
                {
                    hl.DJ = mat.DJ;
                    hl.SetCalced(false, true);
                }
            }
        }
    }

    /// <summary>
    /// 取费类别：项目未设时取上级项目的
    /// </summary>
    public class QfLbHelper
    {
        private readonly Document _doc;

        public QfLbHelper(Document doc)
        {
            _doc = doc;
        }

        public string GetXmQfLb(XmItem xm, string defLb)
        {
            for (XmItem p = xm.ParentAs<XmItem>(); p != null; p = p.ParentAs<XmItem>())
                if (!string.IsNullOrEmpty(p.GCLB))
                    return p.GCLB;
            return defLb;
        }
    }

    [Serializable]
    public class GcClItem : ClItem
    {
        //损耗率
        public double PLF { get; set; }

        public double HsXs { get; set; }

        [XmlIgnore]
        public double Dj { get => DJ; set => DJ = value; }

        [XmlIgnore]
        public string Unit { get => DW; set => DW = value; }
    }

    /// <summary>
    /// 工程用到的信息价、价格文件
    /// </summary>
    [Serializable]
    public class GcClTable : Element
    {
        private ElementList<XxjFileItem> _xxj;
        private ElementList<JxtbFileItem> _jxtb;

        public ElementList<XxjFileItem> XxjFileItems { get => OwnedList(ref _xxj); set => _xxj = value; }

        public ElementList<JxtbFileItem> JxtbFileItems { get => OwnedList(ref _jxtb); set => _jxtb = value; }
    }

    [Serializable]
    public class XxjFileItem : Element
    {
    }

    [Serializable]
    public class JxtbFileItem : Element
    {
    }

    /// <summary>
    /// 计价依据
    /// </summary>
    [Serializable]
    public class Jjyj : Element
    {
        public bool AutoAqwmsgf { get; set; }

        public bool LockAqwmsgf { get; set; }

        //建筑面积
        public double Jzmj { get; set; }

        public string GcxmPath { get; set; }

        public List<string> JjgdItems { get; set; } = new List<string>();

        //已执行的文件调整项
        public List<string> WjtzXms { get; set; } = new List<string>();

        public void SetWjtzXm(string name, bool isExec)
        {
            WjtzXms.Remove(name);
            if (isExec)
                WjtzXms.Add(name);
        }
    }

    [Serializable]
    public class JsgzInfo : Element
    {
    }

    [Serializable]
    public class PrintsetInfo : Element
    {
    }
}
