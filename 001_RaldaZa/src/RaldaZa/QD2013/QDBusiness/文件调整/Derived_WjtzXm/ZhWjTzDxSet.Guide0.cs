using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    // The new-project guide's unit-project adjustment: the catalog (Dx) and its building and installation costs.
    public partial class ZhWjTzDxSet
    {
        public string BuildCost { get; set; }

        public string InstallCost { get; set; }

        public IGcCatalog Dx { get => GcMl; set => GcMl = (GcCatalog)value; }

        // The set takes the catalog's cost tables and the adjustment runs on them.
        public void UpdateGczcbmkd()
        {
            GcCatalog catalog = (GcCatalog)Dx;
            FyTable = catalog.FyTables.FyCs();
            ZhdjFyTable = catalog.FyTables.Zhdj();
            WjtzHelper.PerformWjtzForCsFy(this);
        }
    }
}
