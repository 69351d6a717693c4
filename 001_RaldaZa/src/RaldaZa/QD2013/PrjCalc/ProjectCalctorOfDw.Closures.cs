using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    // The lambda classes that the calculator's pieces create by name (apy.isp, aqr ... aqv); each body
    // does what its call site and the calculator for inspection projects (ProjectCalctorForYg.cs.cs) show.
    public partial class ProjectCalctorOfDw
    {
        private sealed class apy
        {
            public static readonly apy isp = new apy();

            // 两个特殊计算式的费用项（保存/恢复计算式时按键 180558、192962 取）
            internal bool iuq(FyItem x) => IsFirstJssItem(x);

            internal bool iur(FyItem x) => IsSecondJssItem(x);

            // 子项的零星材料费、通用机械费
            internal double ius(XmItem x) => x.Lxclf;

            internal double iut(XmItem x) => x.Tyjxf;
        }

        // 费用表逐项：把费用项的合计记入计算值栈（按变量名），数量为本项的工程量
        private sealed class aqr
        {
            public CalcInfoStack aCalcInfoStack;
            public double sl;
            public ProjectCalctorOfDw iwi;

            internal void iwj(FyItem x)
            {
                InfoItem item = PutFyItem(aCalcInfoStack, x, InfoItemOriginType.综合单价);
                if (item != null)
                    item.SetSL(sl);
            }
        }

        private sealed class aqs
        {
            public XmItem xmItem;
            public ProjectCalctorOfDw iwk;

            // 费用项取本项目的合计费用表中同变量的小计项
            internal void iwl(FyItem x)
            {
                FyTable table = xmItem.GetFyTable(false);
                FyItem zjx = table != null ? table.FindZjxByBl(x.BL) : null;
                if (zjx != null)
                    x.RelationalFyItem = zjx;
            }
        }

        private sealed class aqt
        {
            public CalcInfoStack aCalcInfoStack;
            public InfoItemOriginType origin;

            internal void iwm(FyItem x) => PutFyItem(aCalcInfoStack, x, origin);
        }

        private sealed class aqu
        {
            public CalcInfoStack aCalcInfoStack;
            public InfoItemOriginType origin;

            internal void iwn(FyItem x) => PutFyItem(aCalcInfoStack, x, origin);
        }

        // 表达式中的名称按元素属性、再按计算值栈取值
        private sealed class aqv
        {
            public Element aIntf;
            public CalcInfoStack aCalcInfoStack;

            internal object iwo(string name) => FindVariableValue(aIntf, aCalcInfoStack, name);
        }

        // 有变量名且非合计项的费用项：名称、金额与来源记入栈中同名项（ProjectCalctorForYg 的 api.irg）
        private static InfoItem PutFyItem(CalcInfoStack stack, FyItem p, InfoItemOriginType origin)
        {
            string bl = p.BL == null ? null : p.BL.Trim();
            if (string.IsNullOrEmpty(bl) || p.IsHjFyItem() || stack == null)
                return null;
            InfoItem item = stack.FindOrCreate(bl);
            item.Caption = p.MC;
            item.Value = p.HJ;
            item.Origin = item.Origin | origin;
            return item;
        }
    }
}
