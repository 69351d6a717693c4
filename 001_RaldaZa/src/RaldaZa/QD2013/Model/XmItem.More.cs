using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        public string QfLb { get; set; }

        //标记符号、颜色
        public string MarkSymbol { get; set; }

        public int MarkColor { get; set; }

        public string ThTag { get; set; }

        public string LxclTyjxTag { get; set; }

        //由电子清单导入的清单项
        public bool IsDzQdx { get; set; }

        public void DeteleTyGrTag(string code)
        {
            TyGrTag = RemoveTag(TyGrTag, code);
        }

        public void RemoveGrTag(string code)
        {
            GrTag = RemoveTag(GrTag, code);
        }

        public void RemoveThTag(string code)
        {
            ThTag = RemoveTag(ThTag, code);
        }

        //标签为以 , 或 ; 分隔的编号
        static string RemoveTag(string tags, string code)
        {
            if (string.IsNullOrEmpty(tags))
                return tags;
            return string.Join(",", tags.Split(new[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries).Where(t => t != code));
        }

        public string FsXx { get; set; }

        public string JSSES { get; set; }

        public int QdXh { get; set; }

        public long DeHsIdent { get; set; }

        public long DjIdent { get; set; }

        //措施模板生成的两条子目
        public long CsMbItem1Identy { get; set; }

        public long CsMbItem2Identy { get; set; }

        public double CsXs { get; set; }

        public double CsXs2 { get; set; }

        public double Rate { get; set; }

        public double RgSfXs { get; set; }

        public double Volume { get; set; }

        public double FbsPercents { get; set; }

        public double Lxclf { get; set; }

        public double Tyjxf { get; set; }

        public bool IsInvalid { get; set; }

        public bool IsCustomQd { get; set; }

        public bool IsCustomDe { get; set; }

        //清单关联可取消
        public bool IsCanCancelQdRelation { get; set; }

        public bool SFRD { get; set; }

        //暂估项
        public bool IsProvisional { get; set; }

        public bool JqKwl { get; set; }

        public bool LockDj { get; set; }

        public bool ZdHsCy { get; set; }

        public bool UnsyncSl { get; set; }

        public string XmHzPropName { get; set; }

        public string GrhzJss { get; set; }

        public string BgjLb { get; set; }

        public string DefaultCgHsGroupNames { get; set; }

        public List<string> TongHsMaterialNameList { get; set; }

        //按措施费归集时的分组合计
        [XmlIgnore]
        public double Dergf { get; set; }

        [XmlIgnore]
        public double Gf { get; set; }

        [XmlIgnore]
        public double Dejxf { get; set; }

        [XmlIgnore]
        public double Zgjf { get; set; }

        [XmlIgnore]
        public bool IsMatched { get; set; }

        [XmlIgnore]
        public XmItem ParentItem => ParentXm;

        [XmlIgnore]
        public bool IsTop => IsTopXm();

        public bool IsYj()
        {
            return ZJFS == XmZjfs.YjFs;
        }

        public bool IsBgj()
        {
            return !string.IsNullOrEmpty(BgjLb);
        }

        //取费类别回到工程类别
        public void ResetQfLb()
        {
            QfLb = GCLB;
        }

        //单位前的倍数：100m2 为 100，无数字为 1
        public double GetDwRadio()
        {
            string n = new string((DW ?? string.Empty).TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            double r;
            return double.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out r) && r > 0 ? r : 1d;
        }

        public bool IsEmptyBhMcDw()
        {
            return string.IsNullOrEmpty(BH) && string.IsNullOrEmpty(MC) && string.IsNullOrEmpty(DW);
        }

        //自定单价：按一价计
        public void SetCustomDj(double dj)
        {
            DJ = dj;
            ZJFS = XmZjfs.YjFs;
            SetCalced(false, true);
        }

        public int GetQdXh()
        {
            return QdXh;
        }

        //文档内清单序号取最大者加一
        public int NewQdXh()
        {
            Element root = (Element)GetDocument() ?? GetCatalog();
            QdXh = (root == null ? 0 : root.GetXmItems().Max(x => (int?)x.QdXh) ?? 0) + 1;
            return QdXh;
        }
    }
}
