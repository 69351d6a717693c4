using System;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class GkXm
    {
        /// <summary>
        /// 名称、标题；setBaseValue 随即按所属目录给出本项的值
        /// </summary>
        public GkXm(string mc, string caption, Action<GkXm> setBaseValue) : this()
        {
            Mc = mc;
            Caption = caption;
            setBaseValue(this);
        }

        //按设置中的字段名、名称、说明
        public void From(string zdm, string name, string note)
        {
            Mc = zdm;
            Caption = name;
            Bz = note;
        }
    }
}
