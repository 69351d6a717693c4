/*
 * List of ZYCL items whose owner is fixed at construction: the given object, or Creator.Null when
 * none is passed.
 */
using System; 




using RaldaZa.Framework.Core;



namespace RaldaZa.QD2013.Model

{ 
    ///

    /// 主要材料价格链表

    /// 

    [Serializable()]

    public class ZyClPriceTable : ElementList<ZYCL> 

    { 

        public ZyClPriceTable (object owner)

        { 

            this.SetOwner(owner); 

        }



        public ZyClPriceTable ()

        { 

            this.SetOwner(Creator.Null); 

        }

    } 

}
