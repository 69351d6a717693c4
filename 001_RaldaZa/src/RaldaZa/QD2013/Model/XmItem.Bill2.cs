using System;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        //清单的前缀、原始名称、单位类别、计算规则、增加内容（清单库同名字段）
        public string QZ { get; set; }

        public string YSMC { get; set; }

        public string DWLB { get; set; }

        public string JSGZ { get; set; }

        public string ZJNR { get; set; }

        private ElementList<XongChuongInfo> _xongChuongInfos;

        //换算信息：由项目特征转来的各条换算规则
        public ElementList<XongChuongInfo> XongChuongInfos { get => OwnedList(ref _xongChuongInfos); set => _xongChuongInfos = value; }

        //项目特征的文字：按文字描述时取其文字，否则各条特征（名称:值）一行一条
        public string GetGCTZText(string bm, bool ignoreCase, bool onlyValue, string code, string name, string features, string prefix, string workConsume, bool withName)
        {
            if (XmTz.UseText)
                return XmTz.Text;
            return string.Join("\r\n", XmTz.XmTzItems.Where(t => !string.IsNullOrEmpty(t.Value)).Select(t => t.GetTzText()));
        }
    }

    public partial class XmItem
    {
        //强制修改综合单价：新旧综合单价之差（乘清单工程量）由各定额可调的工料机按其合价比例分担，
        //分到人工、材料、机械三类；没有可调的工料机或原单价为零时不分摊
        public RetrunQzDj FenTan(QzzhdjSetting setting, FyTable zhdjFy)
        {
            if (DJ == 0)
                return null;
            var r = new RetrunQzDj { ParentSL = SL };
            foreach (XmItem de in XmItems.Where(x => x.IsDex() && !x.TempDel))
                foreach (HLItem h in de.HLItems.Where(h => IsFtHl(h, setting)))
                {
                    double je = h.SL * h.DJ * de.SL;
                    if (h.LB == ClUtils.RgClLb) r.OldRgfHJ += je;
                    else if (h.IsJxtb()) r.OldJxfHJ += je;
                    else r.OldClfHJ += je;
                }
            double old = r.OldRgfHJ + r.OldClfHJ + r.OldJxfHJ;
            if (old == 0)
                return null;
            double add = (setting.NewZHDJ - DJ) * (SL == 0 ? 1 : SL);
            r.RgfAdd = add * r.OldRgfHJ / old;
            r.ClfAdd = add * r.OldClfHJ / old;
            r.JxfAdd = add * r.OldJxfHJ / old;
            return r;
        }

        //定额分得的部分：按子目工程量分摊时定额工程量按总比例增减，否则可调的工料机消耗量按其类别的比例增减
        public void DeFenTan(RetrunQzDj r, QzzhdjSetting setting, FyTable deFy)
        {
            double old = r.OldRgfHJ + r.OldClfHJ + r.OldJxfHJ;
            if (setting.FtZmGcl)
                SL *= (old + r.RgfAdd + r.ClfAdd + r.JxfAdd) / old;
            else
                foreach (HLItem h in HLItems.Where(h => IsFtHl(h, setting)))
                {
                    if (h.LB == ClUtils.RgClLb) h.SL *= r.OldRgfHJ == 0 ? 1 : 1 + r.RgfAdd / r.OldRgfHJ;
                    else if (h.IsJxtb()) h.SL *= r.OldJxfHJ == 0 ? 1 : 1 + r.JxfAdd / r.OldJxfHJ;
                    else h.SL *= r.OldClfHJ == 0 ? 1 : 1 + r.ClfAdd / r.OldClfHJ;
                }
            SetCalcState(false);
        }

        //设为不调的：暂估、甲供、甲定、主材设备、人工、机械
        private static bool IsFtHl(HLItem h, QzzhdjSetting s)
        {
            return !(s.ZgNotSet && h.IsZg || s.JgNotSet && h.Gyfs == "甲供" || s.JdNotSet && h.Gyfs == "甲定"
                || s.ZcSbNotSet && (h.LB == ClUtils.ZcClLb || h.LB == ClUtils.SbClLb)
                || s.RgNotSet && h.LB == ClUtils.RgClLb || s.JxNotSet && h.IsJxtb());
        }
    }

    /// <summary>
    /// 清单的一条换算信息（规则文字）
    /// </summary>
    [Serializable]
    public class XongChuongInfo : Element
    {
        public string GuiZe { get; set; }

        [XmlIgnore]
        public override string Name { get => GuiZe; set => GuiZe = value; }
    }
}
