namespace RaldaZa.QD2013.Data.Core.Material.Model
{
    // The names the material-price window reads, joined to the model's own.
    public partial class CLB
    {
        public string Code { get => CLBH; set => CLBH = value; }
        public string Name { get => CLMC; set => CLMC = value; }
        public string Spec { get => CLGG; set => CLGG = value; }
        public string Unit { get => CLDW; set => CLDW = value; }
    }
}
