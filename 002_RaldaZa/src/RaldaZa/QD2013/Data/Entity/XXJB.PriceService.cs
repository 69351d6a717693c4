namespace RaldaZa.QD2013.Data.Entity
{
    // The names the material-price window reads, joined to the entity's own.
    public partial class XXJB
    {
        public string MC { get => CLMC; set => CLMC = value; }
        public string GG { get => CLGG; set => CLGG = value; }
        public string CLBM { get => CLBH; set => CLBH = value; }
    }
}
