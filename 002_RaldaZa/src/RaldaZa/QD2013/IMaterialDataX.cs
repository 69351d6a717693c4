namespace RaldaZa.QD2013
{
    /// <summary>
    /// A separate record type that does not extend IMaterialData. It carries descriptive text
    /// fields and the two prices.
    /// </summary>
    public interface IMaterialDataX
    {
        string Code
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        string Unit
        {
            get;
            set;
        }

        string Specification
        {
            get;
            set;
        }

        string Category
        {
            get;
            set;
        }

        string Brand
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
