using System.Linq;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 记下项目列表（含各级子项）的项数，之后判断是否有增删
    /// </summary>
    public class ElementListCountChanger
    {
        readonly XmList _list;
        readonly int _count;

        public ElementListCountChanger(XmList list)
        {
            _list = list;
            _count = Count();
        }

        int Count()
        {
            return _list == null ? 0 : _list.Sum(x => 1 + x.GetXmItems().Count);
        }

        public bool HasChanged()
        {
            return Count() != _count;
        }

        public bool IsChanged => HasChanged();
    }
}
