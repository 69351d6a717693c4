namespace RaldaZa.QD2013.Common
{
    /// <summary>
    /// 模板的类别名（AltasDeDefine、DwgcCatalog 各取其名）
    /// </summary>
    public static class Consts
    {
        public static class AltasTemplateName
        {
            public const string AltasDeDefine = "AltasDeDefine";
            public const string DwgcCatalog = "DwgcCatalog";
            //单位工程、分部的六类表格：即载入目录模板（DocTempleteHelper.LoadCatalog）时依次重设、GetFyTable 所认的六类
            public static readonly string QdgcSettingName = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154138);
            public static readonly string XmgcSettingName = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154150);
            public static readonly string ClxglSettingName = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154160);
            public static readonly string XxhfSettingName = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154170);
            public static readonly string QtqfSettingName = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153634);
            public static readonly string GcsdSettingName = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154182);
        }
    }
}
