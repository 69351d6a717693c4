using System.Collections.Generic;
using System.IO;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 大型钢构件运输的清单及各载重量档（单位 t）的定额，读自本省配置文件 zzldwt.xml，
    /// 与 建筑物檐高Unit 读 jzwyghsz.xml 的方式相同
    /// </summary>
    public static class 载重量单位t
    {
        private static List<载重量> _载重量s;

        public static List<载重量> 载重量s
        {
            get
            {
                if (_载重量s != null)
                    return _载重量s;
                _载重量s = new List<载重量>();
                var path = QdPath.GetCurProvinceConfigFile("zzldwt.xml");
                if (File.Exists(path))
                {
                    foreach (var ele in XElementEx.Load(path).Elements("zzl"))
                    {
                        var zzl = new 载重量 { BH = ele.AttribAsString("BH"), MC = ele.AttribAsString("MC") };
                        foreach (var gd in ele.Elements("gd"))
                            zzl.Gds.Add(new 载重量档 { MC = gd.AttribAsString("MC"), DeBh = gd.AttribAsString("DeBh") });
                        _载重量s.Add(zzl);
                    }
                }
                return _载重量s;
            }
        }
    }

    public class 载重量
    {
        public string BH { get; set; }
        public string MC { get; set; }
        public List<载重量档> Gds { get; } = new List<载重量档>();
    }

    /// <summary>一个载重量档：档名与其定额编号</summary>
    public class 载重量档
    {
        public string MC { get; set; }
        public string DeBh { get; set; }
    }
}
