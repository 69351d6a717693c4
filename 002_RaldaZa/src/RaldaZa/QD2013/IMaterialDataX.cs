/*
 * A smaller material shape in which every member is settable: six strings and the two price
 * doubles SQDJ and SHDJ. It does not derive from IMaterialData, though both declare PP, SQDJ and
 * SHDJ, and here PP can be set.
 */
namespace RaldaZa.QD2013
{
    public interface IMaterialDataX
    {
        string BH
        {
            get;
            set;
        }

        string MC
        {
            get;
            set;
        }

        string DW
        {
            get;
            set;
        }

        string GG
        {
            get;
            set;
        }

        string LB
        {
            get;
            set;
        }

        string PP
        {
            get;
            set;
        }

        /// <summary>
        /// 施前定价单价
        /// </summary>
        double SQDJ
        {
            get;
            set;
        }
        /// <summary>
        /// 施后定价单价
        /// </summary>
        double SHDJ
        {
            get;
            set;
        }

    }
}
