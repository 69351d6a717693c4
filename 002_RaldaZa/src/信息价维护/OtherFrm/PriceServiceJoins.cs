using System;

namespace 信息价维护.OtherFrm
{
    // The names the material-price window's versions give these dialogs' area, price-file name and
    // file extension, joined to the dialogs' own; and the scrambled calls, by their plain twins
    // in MatPriceServiceFrm.Accessors.cs (SetAddMuluArea, SetAddMuluPreXxjName, ...).
    public partial class AddMulu
    {
        public AddMulu(string id, string parentID, string jibie) : this(Convert.ToInt32(id), Convert.ToInt32(parentID), jibie)
        {
        }

        public string ChooseAreaName { get => Area; set => Area = value; }
        public string DbName { get => PreXxjName; set => PreXxjName = value; }
        public string FileName { get => PreXxjNameExtention; set => PreXxjNameExtention = value; }

        internal void FRI3OBXN4P(string area) => Area = area;
        internal void Nb0W7ZXQxj(string name) => PreXxjName = name;
        internal void wcuwfxX9LX(string extention) => PreXxjNameExtention = extention;
    }

    public partial class UpdateMulu
    {
        public string ChooseAreaName { get => Area; set => Area = value; }
        public string DbName { get => PreXxjName; set => PreXxjName = value; }
        public string FileName { get => PreXxjNameExtention; set => PreXxjNameExtention = value; }
    }

    public partial class MaterialImprotFrm
    {
        public string xxjFileDir { get => Area; set => Area = value; }
        public string FileName { get => PreXxjNameExtention; set => PreXxjNameExtention = value; }

        public void setImprotDbName(string name) => PreXxjName = name;
    }

    public partial class ExcelCoverFrm
    {
        public void SetMatPriceServiceLib(string area) => Area = area;

        // The price file chosen in the window: its shown name.
        public void SetSelectedInfoPrice(object infoPrice) => PreXxjName = infoPrice?.GetType().GetProperty("Name")?.GetValue(infoPrice, null) as string;

        public void SetInfoPrice(string extention) => PreXxjNameExtention = extention;
    }
}
