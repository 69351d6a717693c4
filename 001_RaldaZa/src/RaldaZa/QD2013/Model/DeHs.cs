using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public enum HsType
    {
        SjHs,
        SdXs,
        JbHs,
        Xxcl,
        Zxfh,
        AddHl,
        DeleteHl,
        DeDj
    }

    /// <summary>
    /// 定额的一条换算记录：类别、名称、操作（HsOprHelper.ToString() 的文本）
    /// </summary>
    [Serializable]
    public abstract class BaseDeHsLog : Element
    {
        public HsType HsKind { get; set; }

        public string Oprs { get; set; }

        public string Remark { get; set; }
    }

    [Serializable]
    public class DePubHsLog : BaseDeHsLog
    {
    }

    /// <summary>
    /// 定额的换算记录，按做的先后
    /// </summary>
    [Serializable]
    public class DeHs : Element
    {
        private ElementList<DePubHsLog> _logs;

        public ElementList<DePubHsLog> DePubHsLogs { get => OwnedList(ref _logs); set => _logs = value; }

        public override IElementList GetChildElementList()
        {
            return DePubHsLogs;
        }
    }

    /// <summary>
    /// 一次换算的各步操作；增删工料机的步骤在取消换算时还原
    /// </summary>
    public class HsOprHelper : IDisposable
    {
        private readonly XElement _oprs = new XElement("Oprs");

        private void Opr(string kind, params object[] attrs)
        {
            var e = new XElement(kind);
            for (int i = 0; i + 1 < attrs.Length; i += 2)
                if (attrs[i + 1] != null)
                    e.SetAttributeValue((string)attrs[i], attrs[i + 1]);
            _oprs.Add(e);
        }

        public void Add(string value, object id, string prop)
        {
            Opr("Set", "Id", id, "Prop", prop, "Value", value);
        }

        public void UpdateHlProp(string value, long ident, string prop)
        {
            Opr("Set", "Id", ident, "Prop", prop, "Value", value);
        }

        public void AddAddHlOpr(string hl, long ident, long ownerIdent)
        {
            Opr("AddHl", "Id", ident, "Owner", ownerIdent, "Data", hl);
        }

        public void AddDeleteHlOpr(string hl, long ownerIdent, int index)
        {
            Opr("DeleteHl", "Owner", ownerIdent, "Index", index, "Data", hl);
        }

        public void AddHsOpr(HlHsLb lb, string opr, string zxType)
        {
            Opr("Hs", "Lb", lb, "Opr", opr, "ZxType", zxType);
        }

        public void AppendHs(HlHsLb lb, string opr, string exp)
        {
            Opr("Hs", "Lb", lb, "Opr", opr, "Exp", exp);
        }

        public void AddAddDeMc(string mc)
        {
            Opr("DeMc", "Value", mc);
        }

        public void SetMsg(string msg)
        {
            _oprs.SetAttributeValue("Msg", msg);
        }

        public void SetCjHs(string value)
        {
            _oprs.SetAttributeValue("CjHs", value);
        }

        public override string ToString()
        {
            return _oprs.ToString(SaveOptions.DisableFormatting);
        }

        public void Dispose()
        {
        }

        //倒序还原记录中增删工料机的步骤
        internal static void Revert(XmItem xm, string oprs)
        {
            if (string.IsNullOrEmpty(oprs))
                return;
            foreach (XElement e in XElement.Parse(oprs).Elements().Reverse())
            {
                long owner = (long?)e.Attribute("Owner") ?? 0;
                if (e.Name == "AddHl")
                {
                    long id = (long)e.Attribute("Id");
                    xm.HLItems.FindElement<HLItem>(h => h.Ident == id)?.RemoveThis();
                }
                else if (e.Name == "DeleteHl")
                {
                    Element parent = owner == xm.Ident ? xm : xm.FindElement<Element>(p => p.Ident == owner);
                    IList list = parent?.GetChildElementList();
                    if (list == null)
                        continue;
                    var hl = new HLItem();
                    hl.ReadFromString((string)e.Attribute("Data"), true);
                    list.Insert(Math.Min((int)e.Attribute("Index"), list.Count), hl);
                }
            }
        }
    }

    public partial class XmItem
    {
        private DeHs _deHs;

        public DeHs DeHs { get => Owned(ref _deHs); set => _deHs = value; }

        public BaseDeHsLog AddHs(HsType kind, string name, string oprs, string remark)
        {
            DePubHsLog log = DeHs.DePubHsLogs.NewItem();
            log.HsKind = kind;
            log.Name = name;
            log.Oprs = oprs;
            log.Remark = remark;
            SetCalced(false, true);
            return log;
        }

        //取消一条换算；没有这条换算时返回 false
        public bool CalcelHs(long ident)
        {
            DePubHsLog log = DeHs.DePubHsLogs.FirstOrDefault(l => l.Ident == ident);
            if (log == null)
                return false;
            HsOprHelper.Revert(this, log.Oprs);
            DeHs.DePubHsLogs.Remove(log);
            SetCalced(false, true);
            return true;
        }

        public void CalcelAlltHs()
        {
            foreach (DePubHsLog log in Enumerable.Reverse(DeHs.DePubHsLogs).ToList())
                CalcelHs(log.Ident);
        }

        public void CalcelAlltHs(HsType kind)
        {
            foreach (DePubHsLog log in DeHs.DePubHsLogs.Where(l => l.HsKind == kind).Reverse().ToList())
                CalcelHs(log.Ident);
        }
    }
}
