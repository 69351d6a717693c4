/*
 * Holds one node of an Xhl tree as just an ID and a parent ID. The class stores no reference to
 * other nodes and checks neither value when it is set.
 */
namespace RaldaZa.QD2013.DataProcess
{
    public class XhlNodeData
    {
        private int ipID;

        private int iParentID;

        public XhlNodeData(int pID,int iParentID )
        {
            this.ID = pID;
            this.ParentID = iParentID;
        }

        public int ID
        {
            get
            {
                return this.ipID;
            }
            set
            {
                this.ipID = value;
            }
        }
        public int ParentID
        {
            get
            {
                return this.iParentID;
            }
            set
            {
                this.iParentID = value;
            }
        }
    }
}
