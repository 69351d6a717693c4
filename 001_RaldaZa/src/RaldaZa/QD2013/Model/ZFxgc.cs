using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 子分项工程：分项下的第 1 至 3 级
    /// </summary>
    [Serializable]
    public class ZFxgc : Fxgc
    {
        public int ZFxLevel { get; set; } = 1;

        public int FxType { get; set; }
    }
}
