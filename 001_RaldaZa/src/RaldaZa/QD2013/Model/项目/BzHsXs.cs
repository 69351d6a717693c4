/*
 * Keeps a list of HsXsItem entries for this element and creates it on first read, so callers get
 * an empty list instead of null. The exception is while QObject reports that serialization or
 * deserialization is running: then the field is returned as it is, which may be null.
 */
using System;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.项目
{
	#region 保证金下浮项目
    /// <summary>
    /// 保证金下浮
    /// </summary>
    [Serializable]
	public class BzHsXs:Element
	{
		#region 获取或设置收费项集        
		private ElementList<HsXsItem> hsXsItems;

        /// <summary>
        /// 获取或设置收费项集
        /// </summary>
        public ElementList<HsXsItem> HsXsItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (QObject.IsSerializeringOrDeSerializering() == false)
                {
                    if (hsXsItems == null)
                    {
                        hsXsItems = new ElementList<HsXsItem>(this);
                    }
                }
                return hsXsItems;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Null is accepted here; the next read made outside serialization replaces it with
                // a new empty list built with this object.
                hsXsItems = value;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BzHsXs()
            : base()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public BzHsXs(Object owner)
            : base(owner)
        {
        }
	}
	#endregion
}
