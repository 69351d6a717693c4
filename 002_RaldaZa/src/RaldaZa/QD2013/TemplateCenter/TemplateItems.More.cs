namespace RaldaZa.QD2013.TemplateCenter
{
    public partial class TemplateInfoItem
    {
        /// <summary>
        /// 设置初始值
        /// </summary>
        private static void Clear(TemplateInfoItem e)
        {
            e._ID = e._Name = e._Path = e._FolderName = e._PriceModel = string.Empty;
            e._SpecialtyName = e._TemplateKind = e._PayTaxMode = e._Ver = string.Empty;
            e._IsSync = false;
            e._Idx = 0;
        }

        /// <summary>
        /// 由资源库中的模板项生成；FolderName 取文件所在文件夹的名称
        /// </summary>
        internal static TemplateInfoItem FromBaseLibrary(BaseLibrary b)
        {
            var rv = new TemplateInfoItem();
            rv.ID = b.ID;
            rv.Name = b.DataName;
            rv.Path = b.Path;
            if (!string.IsNullOrEmpty(b.Path))
                rv.FolderName = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(b.Path));
            rv.PriceModel = b.ValuModel;
            rv.SpecialtyName = b.Specialty;
            rv.TemplateKind = b.TemplateKind;
            rv.PayTaxMode = b.PayTaxMode;
            rv.Ver = b.Ver;
            rv.Idx = b.Idx;
            return rv;
        }
    }

    public partial class TemplateKindItem
    {
        /// <summary>
        /// 设置初始值
        /// </summary>
        private static void Clear(TemplateKindItem e)
        {
            e._ID = e._Text = e._PriceModel = string.Empty;
        }
    }
}
