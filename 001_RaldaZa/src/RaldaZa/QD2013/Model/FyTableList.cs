using System;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 目录下的费用表，按费用表类型取
    /// </summary>
    [Serializable]
    public partial class FyTableList : ElementList<FyTable>
    {
        public FyTable Get(FyTableType type)
        {
            return this.FirstOrDefault(t => t.FyType == type);
        }

        public FyTable ZjhzTable => ZjHz();

        public FyTable FyCs() { return Get(FyTableType.FyCs); }

        public FyTable Qtf() { return Get(FyTableType.FyQt); }

        public FyTable Qtfy() { return Get(FyTableType.FyQtFy); }

        public FyTable ZjHz() { return Get(FyTableType.FyZjhz); }

        public FyTable Zhdj() { return Get(FyTableType.FyZhdj); }

        public FyTable Zlj() { return Get(FyTableType.FyZlj); }

        public FyTable Zcbfwf() { return Get(FyTableType.FyZcbfwf); }

        public FyTable Zygczgj() { return Get(FyTableType.FyZyzgj); }

        public FyTable Spxcqz() { return Get(FyTableType.FySpxcqz); }

        public FyTable Yzgj() { return Get(FyTableType.FyYzGj); }

        public FyTable Clzgdj() { return Get(FyTableType.FyClzgdj); }

        public FyTable ZXJSCSZGJ() { return Get(FyTableType.ZXJSCSZGJ); }
    }
}
