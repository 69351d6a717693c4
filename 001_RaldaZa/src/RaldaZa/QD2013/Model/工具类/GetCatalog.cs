namespace RaldaZa.QD2013.Model.工具类
{
    /// <summary>目录（单位工程）的取名</summary>
    public static class GetCatalog
    {
        /// <summary>
        /// 工程中不与任何单位工程重名的名称：以 name 为基（为空时以 defaultName 为基），重名时依次加 1、2……
        /// （同 DWGCConfigForm_cq.GetUniqueDwgcName）
        /// </summary>
        public static string GetUnrepeatName(Document document, string defaultName, string name)
        {
            string baseName = string.IsNullOrEmpty(name) ? defaultName : name;
            if (document == null)
                return baseName;
            for (int i = 0; i < 1024; i++)
            {
                string text = i == 0 ? baseName : baseName + i;
                if (document.FindElement<Dwgc>(p => !string.IsNullOrEmpty(p.Name) && p.Name.Equals(text), true, true) == null)
                    return text;
            }
            return baseName;
        }
    }
}
