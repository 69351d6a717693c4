using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    //工日换算（记取安装费用、超高）用到的项目成员
    public partial class XmItem
    {
        public bool Sfsys { get; set; }
        /// <summary>参与汇总</summary>
        public bool Sfhz { get; set; }
        /// <summary>记了工日换算</summary>
        public bool Sfgr { get; set; }
        /// <summary>记了材料换算</summary>
        public bool Sfcl { get; set; }
        public bool IsSpecial { get; set; }
        /// <summary>所用换算的编号</summary>
        public string Hsbh { get; set; }
        /// <summary>已记的换算，逗号分隔</summary>
        public string HsText { get; set; }
        public string Szh { get; set; }
        public string Rwz { get; set; }
        /// <summary>工日</summary>
        public double WorkW { get; set; }
        public double Ysf { get; set; }
        public double Yssl { get => SL; set => SL = value; }

        public void ChangeWorkW(double value)
        {
            WorkW = value;
            SetCalced(false, true);
        }

        public void ChangeYsf(double value)
        {
            Ysf = value;
            SetCalced(false, true);
        }

        public void ChangeYssl(double value)
        {
            Yssl = value;
            SetCalced(false, true);
        }

        public IMemento SetWorkWChnaged()
        {
            return Changed();
        }

        public void SetSzhChanged()
        {
            SetCalced(false, true);
        }

        /// <summary>有子项时工日为子项之和</summary>
        public void CollectWorkW()
        {
            if (XmItems.Count > 0)
                WorkW = XmItems.Sum(x => x.WorkW);
        }

        public void ChangeCheckState(bool check)
        {
            IsChecked = check;
        }

        /// <summary>有子项时，子项全选中才算选中</summary>
        public void CollectCheckState()
        {
            if (XmItems.Count > 0)
                IsChecked = XmItems.All(x => x.IsChecked);
        }

        public void AddGrHs(string hs)
        {
            List<string> names = GrHsNames();
            if (string.IsNullOrEmpty(hs) || names.Contains(hs))
                return;
            names.Add(hs);
            HsText = string.Join(",", names);
        }

        public void RemoveGrHs(string hs)
        {
            List<string> names = GrHsNames();
            if (!names.Remove(hs))
                return;
            HsText = names.Count > 0 ? string.Join(",", names) : null;
        }

        private List<string> GrHsNames()
        {
            return string.IsNullOrEmpty(HsText) ? new List<string>() : HsText.Split(',').ToList();
        }
    }
}
