using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程文档：树根目录，下挂单项工程
    /// </summary>
    [Serializable]
    public partial class Document : GcCatalog
    {
        private CatalogList<Dxgc> _catalogs;
        private ElementList<ClItem> _clItems;
        private GcInfo _gcInfo;

        public string ProjectName { get; set; }

        public string Description { get; set; }

        public string Remark { get; set; }

        public string Version { get; set; }

        public bool FrozenZbQd { get; set; }

        public bool IsMainDocument { get; set; }

        public DocumentType DocumentType { get; set; }

        public GcPayTaxMode PayTaxMode { get; set; }

        public string ReportScheme { get; set; }

        //文档的计算模式
        public string DocCalcMode { get; set; }

        public int CurrentPeriosdIdx { get; set; }

        //清单数量小数位数
        public int QdSlPrecision { get; set; }

        [XmlIgnore]
        public bool FirstGuideIdent { get; set; }

        //由电子招标文件导入
        public bool IsFromDzZb { get; set; }

        private RcCryptInfo _rcCryptInfo;

        //文件密码
        public RcCryptInfo RcCryptInfo
        {
            get
            {
                if (_rcCryptInfo == null && !IsSerializeringOrDeSerializering())
                    _rcCryptInfo = new RcCryptInfo();
                return _rcCryptInfo;
            }
            set { _rcCryptInfo = value; }
        }

        protected override IRcCryptInfo GetCryptInfo()
        {
            return RcCryptInfo;
        }

        public CatalogList<Dxgc> Catalogs { get => OwnedList(ref _catalogs); set => _catalogs = value; }

        public ElementList<ClItem> ClItems { get => OwnedList(ref _clItems); set => _clItems = value; }

        public GcInfo GcInfo { get => Owned(ref _gcInfo); set => _gcInfo = value; }

        private ShGcTable _shGcTable;

        public ShGcTable ShGcTable { get => OwnedList(ref _shGcTable); set => _shGcTable = value; }

        [XmlIgnore]
        public string FileName { get; set; }

        [XmlIgnore]
        public bool Modified { get; set; }

        [XmlIgnore]
        public bool Changed { get => Modified; set => Modified = value; }

        [XmlIgnore]
        public bool IgnoringCalc { get; set; }

        [XmlIgnore]
        public bool IsLoading { get; set; }

        [XmlIgnore]
        public bool IsReadOnly { get; set; }

        //编制总价：按清单筛选键分组的分部分项、措施项目
        [XmlIgnore]
        public Dictionary<string, List<XmItem>> FbfxXmItemsDic { get; set; }

        [XmlIgnore]
        public Dictionary<string, List<XmItem>> CsXmItemsDic { get; set; }

        public override IGcCatalogList GetCatalogs()
        {
            return Catalogs;
        }

        public Dxgc NewItem()
        {
            return Catalogs.NewItem();
        }

        public double SumJe()
        {
            return Catalogs.Sum(c => c.JE);
        }

        //新建的文档树建好后：挂好所有者，全部待算
        public void OnAfterNewDocument()
        {
            ReSetOwner();
            this.ForEachCatalogs<GcCatalog>(c => c.SetCalced(false, false));
            this.ForEachXmItems(x => x.SetCalced(false, false));
            SetCalced(false, false);
            Modified = true;
        }

        //关闭后不再使用：断开整棵树，便于回收
        public void Dispose()
        {
            Catalogs.Clear();
            ClItems.Clear();
        }

        public void OnDocChanged()
        {
            Modified = true;
        }
    }

    public enum DocumentType
    {
        dtNormal,
        dtSongShen,
        dtShenDing,
        dtYanGong
    }
}
