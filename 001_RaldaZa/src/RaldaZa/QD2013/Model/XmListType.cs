using System;

namespace RaldaZa.QD2013.Model
{
    [Flags]
    public enum XmListType
    {
        None = 0,
        Fbfx = 1,
        Cs = 2,
        Lx = 4,
        Yzgj = 8,
        QxdlfxQdj = 16,
        All = Fbfx | Cs | Lx | Yzgj | QxdlfxQdj
        ,
        Sdqd = 32,
        单项慢翻 = 64
    }
}
