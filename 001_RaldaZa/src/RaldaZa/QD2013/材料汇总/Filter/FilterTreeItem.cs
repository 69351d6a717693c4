using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model.Filter;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总.Filter
{
    /// <summary>材料汇总左侧的一个筛选节点：按筛选条件从汇总中取行（没有条件时取全部）</summary>
    public class FilterTreeItem
    {
        private readonly MaterialSummaryYgForm view;
        private readonly ClHzHelper helper;
        private readonly ElementFilter<ClHzItem> filter;

        public FilterTreeItem(MaterialSummaryYgForm view, ClHzHelper helper, ElementFilter<ClHzItem> filter)
        {
            this.view = view;
            this.helper = helper;
            this.filter = filter;
        }

        public List<ClHzItem> GetClHzList()
        {
            return filter == null ? helper.ClHzList.ToList() : helper.HzFlResult(filter);
        }

        /// <summary>显示本节点的行</summary>
        public void ShowYgXm()
        {
            view.BandData();
        }

        public Type GetActiviteControlType()
        {
            return view.OperatingTreeList.GetType();
        }

        /// <summary>重新汇总当前目录后显示</summary>
        public void Refresh(bool force)
        {
            if (view.Workspace != null)
                helper.HzAutoDetect(view.Workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            view.BandData();
        }
    }
}
