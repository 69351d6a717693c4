/*
 * Holds a node's own ID and its parent's ID, both set by the constructor and still writable
 * afterwards through public setters.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
namespace RaldaZa.QD2013.DataProcess.Module
{
    public class IntegratedUnitPriceNodeData
    {
        public IntegratedUnitPriceNodeData(int pID, int iParentID)
        {
            ID = pID;
            ParentID = iParentID;
        }
        public int ID
        {
            get;
            set;
        }
        public int ParentID
        {
            get;
            set;
        }
    }
}
