using System.Collections.Generic;
using System.Xml.Serialization;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.Model
{
    // What the new-project guide (NewProjectGuideFrm0) sets on the catalogs of the project it creates.
    public interface IGcCatalog
    {
    }

    public partial class GcCatalog : IGcCatalog
    {
        private GcxxInfo _gcxx;
        private WjtzSettingInfo _wjtzSetting;
        private GlfyList _glfy;

        // The catalog's project information: rate book, province, catalog, version, tax mode; the
        // rate book and province are the catalog's own template info.
        [XmlIgnore]
        public GcxxInfo Gcxx => _gcxx ?? (_gcxx = new GcxxInfo { Owner = this });

        // The building and installation costs the file adjustment works on.
        [XmlIgnore]
        public WjtzSettingInfo WjtzSetting => _wjtzSetting ?? (_wjtzSetting = new WjtzSettingInfo());

        // The user-defined management-fee items.
        [XmlIgnore]
        public GlfyList Glfy => _glfy ?? (_glfy = new GlfyList());

        // Whether the catalog is summed by the price-summary (Jgsy) way.
        public bool JgsyMode { get; set; }

        public void SetJgsyMode(bool value)
        {
            JgsyMode = value;
        }

        // Marks the whole catalog for calculation and recalculates its fees.
        public void Calculate(object args, bool upward)
        {
            Qf(upward);
        }
    }

    [System.Serializable]
    public class GcxxInfo
    {
        internal GcCatalog Owner;
        public string DeLib { get => Owner.Info.Ration; set => Owner.Info.Ration = value; }
        public string Province { get => Owner.Info.Province; set => Owner.Info.Province = value; }
        public string CatalogName { get; set; }
        public string Version { get; set; }
        public string TaxMode { get; set; }
        public string Gczt { get; set; }
        public string Billtype { get; set; }
    }

    [System.Serializable]
    public class WjtzSettingInfo
    {
        public string BuildCost { get; set; }
        public string InstallCost { get; set; }
    }

    [System.Serializable]
    public class GlfyItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
        public int Level { get; set; }
        public 加载方式枚举 LoadMode { get; set; }
        public string Price { get; set; }
        public string Quantity { get; set; }
        public string Formula { get; set; }
        public string FeeType { get; set; }
        public string Remark { get; set; }
        public 方案换算辅材列表.定额取费key.定额取费key枚举 FeeKey { get; set; }
        public 方案换算辅材列表.定额取费key.定额取费key枚举 BaseFeeKey { get; set; }
        public string[] Amounts { get; set; }
    }

    [System.Serializable]
    public class GlfyList : List<GlfyItem>
    {
        public GlfyItem AddUserDefineItem(string name, string value, string unit, int level, 加载方式枚举 loadMode,
            string price, string quantity, string formula, string feeType, string remark,
            方案换算辅材列表.定额取费key.定额取费key枚举 feeKey, 方案换算辅材列表.定额取费key.定额取费key枚举 baseFeeKey,
            string amount1, string amount2, string amount3, string amount4)
        {
            GlfyItem item = new GlfyItem
            {
                Name = name, Value = value, Unit = unit, Level = level, LoadMode = loadMode, Price = price,
                Quantity = quantity, Formula = formula, FeeType = feeType, Remark = remark, FeeKey = feeKey,
                BaseFeeKey = baseFeeKey, Amounts = new[] { amount1, amount2, amount3, amount4 },
            };
            Add(item);
            return item;
        }
    }

    public enum 加载方式枚举
    {
        加载,
        不加载,
    }

    namespace 方案换算辅材列表
    {
        public static class 定额取费key
        {
            public enum 定额取费key枚举
            {
                无,
                机械费,
            }
        }
    }

    public partial class Document
    {
        // The catalog names of the project with their bill types.
        [XmlIgnore]
        public Dictionary<string, string> QdCatalogs { get; } = new Dictionary<string, string>();

        public void AddCatalog(string name, string billType, bool replace, bool refresh)
        {
            if (name != null && (replace || !QdCatalogs.ContainsKey(name)))
                QdCatalogs[name] = billType;
        }

        // The project takes the template of this id, and its catalog from it.
        public void LoadTemplate(string templateId)
        {
            if (string.IsNullOrEmpty(templateId))
                return;
            DocTempleteHelper.InitProjectTemplate(this, templateId);
            DocTempleteHelper.InitProjectCatalog(this);
        }
    }

    public partial class GcgkItem
    {
        // The item's key is its code.
        [XmlIgnore]
        public string Key { get => Code; set => Code = value; }

        // The overview's root item is the one of the root key the guide gives it.
        public bool IsRoot => Key == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(264050);

        public void SetTaxPolicy(GcPayTaxMode mode)
        {
            Value = mode.ToString();
        }
    }

    // The names of the overview's keys: a key with no name of its own is named by itself.
    public static class GcKeyDic
    {
        public static string GetName(string key)
        {
            return key;
        }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        [XmlIgnore]
        public DocOptions Options { get; } = new DocOptions();
    }

    // The project's options for how its information is filled.
    [System.Serializable]
    public class DocOptions
    {
        // The project information is filled in from the overview by itself.
        public bool AutoFillGcxx { get; set; }

        public void EnableAutoFillGcxx(bool value)
        {
            AutoFillGcxx = value;
        }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        // Whether the unit project is priced with several installation specialties.
        public bool MultiInstall { get; set; }
    }
}
