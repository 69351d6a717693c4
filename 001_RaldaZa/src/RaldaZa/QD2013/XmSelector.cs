using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 按范围（选中项、分项、单位、单项、整个工程）取项目
    /// </summary>
    public class XmSelector
    {
        XmSelectionType _type;
        XmListType _listType;
        GcCatalog _catalog;
        IEnumerable<XmItem> _selectItems;

        public void Init(XmSelectionType type, XmListType listType, GcCatalog catalog, IEnumerable<XmItem> selectItems)
        {
            _type = type;
            _listType = listType;
            _catalog = catalog;
            _selectItems = selectItems ?? Enumerable.Empty<XmItem>();
        }

        /// <summary>自定义选取的项目：非空时代替“当前选中项”范围里的选中项</summary>
        public List<XmItem> CustomSelectItems { get; set; }

        public XmSelectionType SelectionType
        {
            get { return _type; }
            set { _type = value; }
        }

        GcCatalog Scope()
        {
            switch (_type)
            {
                case XmSelectionType.CurFx: return _catalog.ReversalParent<Fxgc>(true) ?? _catalog;
                case XmSelectionType.CurDw: return _catalog.ReversalParent<Dwgc>(true) ?? _catalog;
                case XmSelectionType.CurDx: return _catalog.ReversalParent<Dxgc>(true) ?? _catalog;
                case XmSelectionType.Gc: return _catalog.GetDocument() ?? _catalog;
                default: return null;
            }
        }

        IEnumerable<XmItem> AllItems()
        {
            if (_catalog == null)
                return Enumerable.Empty<XmItem>();
            GcCatalog scope = Scope();
            if (scope != null)
                return scope.GetXmItems(_listType, true);
            IEnumerable<XmItem> selected = CustomSelectItems != null && CustomSelectItems.Count > 0 ? CustomSelectItems : _selectItems;
            return selected.SelectMany(x => x.GetXmItems(true, true)).Distinct();
        }

        /// <summary>范围内的项目；includeDe 为 false 时不含定额</summary>
        public IEnumerable<XmItem> GetSelectXmItems(bool includeDe)
        {
            return AllItems().Where(x => includeDe || !x.IsDex()).ToList();
        }

        /// <summary>范围内的定额</summary>
        public IEnumerable<XmItem> GetSelectDeItems()
        {
            return AllItems().Where(x => x.IsDex()).ToList();
        }
    }
}
