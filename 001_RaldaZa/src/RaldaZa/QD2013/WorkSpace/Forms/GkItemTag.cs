/*
 * Holds one node of a tree of records: three strings, four doubles, a bool and a list of child
 * nodes of the same type. Each property reads and writes its backing field directly, with no
 * checks or derived values, so callers fill the values in and read them back as given.
 */
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class GkItemTag
    {
        private string m_Xh;

        private string m_Zbbl;

        private string m_Mc;

        private double m_Range;

        /// <summary>
        /// MinJe, Je and MaxJe are not kept in any order here, so a caller may set MaxJe below
        /// MinJe or Je outside both and all three are stored unchanged.
        /// </summary>
        private double m_MinJe;

        private double m_Je;

        private double m_MaxJe;

        /// <summary>
        /// Result stays false until a caller sets it, because it is not worked out from the amounts
        /// in this class.
        /// </summary>
        private bool m_Result;

        /// <summary>
        /// Child nodes of the tree; the constructor starts this as an empty list, so a new node
        /// reports no children rather than null.
        /// </summary>
        private List<GkItemTag> m_GkItemTag;

        public string Xh
        {
            get
            {
                return this.m_Xh;
            }
            set
            {
                this.m_Xh = value;
            }
        }

        public string ZbBl
        {
            get
            {
                return this.m_Zbbl;
            }
            set
            {
                this.m_Zbbl = value;
            }
        }

        public string Mc
        {
            get
            {
                return this.m_Mc;
            }
            set
            {
                this.m_Mc = value;
            }
        }

        public double Range
        {
            get
            {
                return this.m_Range;
            }
            set
            {
                this.m_Range = value;
            }
        }

        public double MinJe
        {
            get
            {
                return this.m_MinJe;
            }
            set
            {
                this.m_MinJe = value;
            }
        }

        public double Je
        {
            get
            {
                return this.m_Je;
            }
            set
            {
                this.m_Je = value;
            }
        }

        public double MaxJe
        {
            get
            {
                return this.m_MaxJe;
            }
            set
            {
                this.m_MaxJe = value;
            }
        }

        public bool Result
        {
            get
            {
                return this.m_Result;
            }
            set
            {
                this.m_Result = value;
            }
        }

        public List<GkItemTag> GkItemTags
        {
            get
            {
                return this.m_GkItemTag;
            }
            // Assigning null replaces the list the constructor made, so later readers of
            // GkItemTags can then get null.
            set
            {
                this.m_GkItemTag = value;
            }
        }

        public GkItemTag()
        {
            this.m_GkItemTag = new List<GkItemTag>();
        }
    }
}
