// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace DevExpress.XtraTreeList.Design
{
    public class TreeListDesigner : ControlDesigner
    {
        public TreeList TreeList => Control as TreeList;
        public override DesignerVerbCollection Verbs => CreateDesignerVerbs();
        protected virtual DesignerVerbCollection CreateDesignerVerbs() => new DesignerVerbCollection();
    }
}
