namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        /// <summary>模板给出的默认费率：综合单价窗体把与它不同的费率标出</summary>
        public double DefaultRate { get; set; }

        /// <summary>模板给出的默认单价：综合单价窗体把与它不同的单价标出</summary>
        public double DefaultPrice { get; set; }
    }
}
