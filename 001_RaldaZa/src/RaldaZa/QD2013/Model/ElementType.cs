using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    //目录节点的类别：单项、单位、分项
    [Flags]
    public enum ElementType
    {
        None = 0,
        Dx = 1,
        Dw = 2,
        Fx = 4,
        All = Dx | Dw | Fx
    }

    public partial class GcCatalog
    {
        public ElementType GetElementType()
        {
            return this is Dxgc ? ElementType.Dx : this is Dwgc ? ElementType.Dw : this is Fxgc ? ElementType.Fx : ElementType.None;
        }

        //按类别找下级目录
        public T FindCatalog<T>(ElementType type, Func<T, bool> match, bool deep) where T : GcCatalog
        {
            return FindCatalogs(type, match, deep, false).FirstOrDefault();
        }

        public IEnumerable<T> FindCatalogs<T>(ElementType type, Func<T, bool> match, bool deep, bool isSelf) where T : GcCatalog
        {
            var r = new List<T>();
            ForEachElements<T>(c =>
            {
                if ((c.GetElementType() & type) != 0 && match(c))
                    r.Add(c);
            }, isSelf, deep, false);
            return r;
        }
    }
}
