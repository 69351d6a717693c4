/*
 * Holds one node of a listing tree as plain integers: its own ID, the ID of its parent, and a
 * separate NodeID. It keeps no reference to other nodes and has no behaviour beyond reading and
 * writing these values.
 */
namespace RaldaZa.QD2013.DataProcess
{
    public class ListingNodeData
    {
        private int ipID;
        private int iparentID;
        private int inodeID;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ListingNodeData(int pID, int iParentID, int pTag = 0)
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
                return this.iparentID;
            }
            set
            {
                this.iparentID = value;
            }
        }
        /// <summary>
        /// The constructor does not assign NodeID, so it reads 0 until a caller sets it.
        /// </summary>
        public int NodeID
        {
            get
            {
                return this.inodeID;
            }
            set
            {
                this.inodeID = value;
            }
        }
    }
}
