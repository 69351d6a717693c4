using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>The data of the current unit project: its bill lists as its systems.</summary>
    public class DwData
    {
        public DwData(Dwgc dwgc)
        {
            Syss = new DwSystems(dwgc);
        }

        public DwSystems Syss { get; }
    }

    public class DwSystems
    {
        public DwSystems(Dwgc dwgc)
        {
            if (dwgc != null)
            {
                Model.Add(dwgc.XmItems);
                Model.Add(dwgc.CsItems);
            }
        }

        public List<XmList> Model { get; } = new List<XmList>();
    }

    /// <summary>The view switches of a document workspace.</summary>
    public class WorkspaceSettings
    {
        /// <summary>Zero amounts show blank.</summary>
        public bool HideZero { get; set; }
    }
}
