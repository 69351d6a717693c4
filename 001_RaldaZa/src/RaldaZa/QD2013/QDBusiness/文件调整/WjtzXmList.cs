using System.Collections.Generic;

namespace RaldaZa.QD2013.QDBusiness.文件调整
{
    /// <summary>
    /// 综合文件调整（ZhWjtzXm）数据文件中各子调整项目的列表
    /// </summary>
    public class WjtzXmList
    {
        public List<WjtzXm> WjtzXms { get; set; }
    }
}
