using System;
using RaldaZa.QD2013.Model;

namespace 计算式
{
    /// <summary>计算式视图的一行：计算式、说明及其结果</summary>
    [Serializable]
    public class ExpLine : Element
    {
        public string Exp { get; set; }

        public string Desc { get; set; }

        public double Result { get; set; }

        /// <summary>由“追加”新加的行</summary>
        public bool IsAdd { get; set; }
    }

    [Serializable]
    public class ExpLineList : ElementList<ExpLine>
    {
    }
}
