using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public partial class DirTemplateBll
    {
        //保存后重新读入模板文件
        private void RefreshTemplate()
        {
            root = XElement.Load(path);
        }
    }
}
