using System;

namespace RaldaZa.QD2013.Model
{
    [Flags]
    public enum FyTableType
    {
        FyNone = 0,
        FyZhdj = 1,
        FyZjhz = 1 << 1,
        FyCache = 1 << 2,
        FyCs = 1 << 3,
        FyQt = 1 << 4,
        FyQtFy = 1 << 5,
        FyQtxm = 1 << 6,
        FyZlj = 1 << 7,
        FySpxcqz = 1 << 8,
        FyZcbfwf = 1 << 9,
        FyZyzgj = 1 << 10,
        ZXJSCSZGJ = 1 << 11,
        FyClzgdj = 1 << 12,
        FyClGcSbZgj = 1 << 13,
        FyDlqf = 1 << 14,
        FyYzGj = 1 << 15,
        FyCljysyf = 1 << 16,
        FyAll = (1 << 17) - 1
    }
}
