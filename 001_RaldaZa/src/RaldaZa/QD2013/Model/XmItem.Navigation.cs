using System.Globalization;

namespace RaldaZa.QD2013.Model
{
    //批量调用窗体（清单定额导航）读写的项目成员
    public partial class XmItem
    {
        /// <summary>工程量的文字形式；写入时按数解析，解析不了为 0</summary>
        public string QuantityText
        {
            get => SL.ToString(CultureInfo.InvariantCulture);
            set => SL = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0d;
        }

        /// <summary>导航窗体里改过工程量前的值</summary>
        public string PreviousQuantity { get; set; }

        /// <summary>导航窗体里的项目已存回（改动后置 false）</summary>
        public bool IsSaved { get; set; }

        //已选项目树上的各列
        public string Gchlfty { get; set; }
        public string Lgcb { get; set; }
        public string Jjwjgdwzc { get; set; }
        public string Sfyldj { get; set; }
        public string Sfzgzsz { get; set; }
        public string Sfyzgcl { get; set; }
        public string Clccb { get; set; }
    }
}
