using System.Collections.Generic;

namespace RaldaZa.QD2013.Model
{
    public abstract partial class ElementCheck
    {
        public IDocumentWorkspace WorkSpace { get; set; }

        public List<Dwgc> DwgcList { get; set; }
    }
}
