using System.Collections.Generic;
using System.Xml.Serialization;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.Model.验工.调差;

namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        private PeriosdTable _periosdTable;

        //验工计价的各期
        public PeriosdTable PeriosdTable { get => OwnedList(ref _periosdTable); set => _periosdTable = value; }

        [XmlIgnore]
        public PeriosdTable PerosidTable => PeriosdTable;

        [XmlIgnore]
        public PeriosdTable Periosds => PeriosdTable;

        public List<int> SelectedPeriosdList { get; set; }

        //显示第 idx 期
        public void ShowYgColumn(int idx)
        {
            CurrentPeriosdIdx = idx;
        }

        //AppSetting.CurDocType 的取值：验工、审核（送审/审定）、普通
        public string GetDocumentType()
        {
            switch (DocumentType)
            {
                case DocumentType.dtYanGong: return "严划线";
                case DocumentType.dtSongShen:
                case DocumentType.dtShenDing: return "市级标准文本命令模板";
                default: return "省级标准文本命令模板";
            }
        }

        //各目录、项目、含量、费用项都补足到第 idx 期
        public void AddElementPeriod(int idx)
        {
            var cs = new System.Collections.Generic.List<GcCatalog> { this };
            this.ForEachCatalogs<GcCatalog>(cs.Add);
            foreach (GcCatalog c in cs)
            {
                c.YG = Fill(c.YG, c);
                Fill(c.YG.Periods = c.YG.Periods ?? new MlYgPeriods(), c.YG, idx);
            }
            this.ForEachXmItems(x =>
            {
                x.YG = Fill(x.YG, x);
                Fill(x.YG.Periods = x.YG.Periods ?? new XmYgPeriods(), x.YG, idx);
            });
            this.ForEachHlItems(h =>
            {
                h.YG = Fill(h.YG, h);
                Fill(h.YG.Periods = h.YG.Periods ?? new TcYgPeriods(), h.YG, idx);
            });
            this.ForEachFyItems(f =>
            {
                f.YG = Fill(f.YG, f);
                Fill(f.YG.Periods = f.YG.Periods ?? new FyYgPeriods(), f.YG, idx);
            });
        }

        static T Fill<T>(T info, Element owner) where T : Element, new()
        {
            if (info == null)
                info = new T();
            info.SetOwner(owner);
            return info;
        }

        static void Fill<T>(ElementList<T> list, Element owner, int idx) where T : Element, new()
        {
            list.SetOwner(owner);
            while (list.Count <= idx)
                list.NewItem();
        }
    }
}
