/*
 * A serializable list of ZGCL items; only the first constructor sets Owner.
 */
namespace RaldaZa.QD2013.Model
{
    using RaldaZa.Framework.Extension;
    using System;

    [Serializable]
    public class ZGClTable : ElementList<ZGCL>
    {
        public ZGClTable(object owner)
        {
            Owner = owner;
        }

        public ZGClTable()
        {

        }
    }
}
