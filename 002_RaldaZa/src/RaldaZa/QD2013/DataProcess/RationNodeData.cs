/*
 * Holds one node of a ration tree. An integer ID and parent ID place it in a hierarchy, and an
 * integer Tag and three strings, BH, MC and DW, go with it. The constructor sets only the three
 * integers. The strings start as null and must be assigned through their properties before they
 * can be read as text.
 */
namespace RaldaZa.QD2013.DataProcess
{
    public class RationNodeData
    {
        private int ipID;

        private int iParentID;

        private int iTag;

        private string sBH;

        private string sMC;

        private string sDW;
        public RationNodeData(int pID, int iParentID, int pTag = 0)
        {
            this.ID = pID;
            this.ParentID = iParentID;
            // Tag falls back to 0 when the caller leaves out the third argument, so new
            // RationNodeData(5, 1) gives ID 5, ParentID 1 and Tag 0.
            this.Tag = pTag;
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
        public int Tag
        {
            get
            {
                return this.iTag;
            }
            set
            {
                this.iTag = value;
            }
        }
        public string BH
        {
            get
            {
                return this.sBH;
            }
            set
            {
                this.sBH = value;
            }
        }
        public string MC
        {
            get
            {
                return this.sMC;
            }
            set
            {
                this.sMC = value;
            }
        }
        public string DW
        {
            get
            {
                return this.sDW;
            }
            set
            {
                this.sDW = value;
            }
        }
    }
}
