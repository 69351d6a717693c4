using System;

namespace RaldaZa.QD2013.Model
{
    // 工程设置窗体_YN 读写的工程设置
    public partial class Document
    {
        private FzDeDefault _fzDeFault;

        //智能编号
        public bool UseIntelligentNumbers { get; set; }

        //工程图纸模板：工程设置中不可再改模板与计税方式之外的选项
        public bool IsEngineeringDrawingTemplate { get; set; }

        //默认定额库
        public FzDeDefault FzDeFault { get => Owned(ref _fzDeFault); set => _fzDeFault = value; }
    }

    /// <summary>
    /// 工程的默认定额库
    /// </summary>
    [Serializable]
    public class FzDeDefault : Element
    {
        public string FzDeLib { get; set; }
    }
}
