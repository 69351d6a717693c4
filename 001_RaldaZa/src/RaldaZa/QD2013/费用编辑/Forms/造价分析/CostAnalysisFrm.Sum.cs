using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public partial class CostAnalysisFrm : global::费用编辑.Forms.BaseFeeForm 
    {
        /// <summary>
        /// 计算二个指标间的合计值
        /// a=a+b
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Sum(CostAnalysisViewModel a, CostAnalysisViewModel b)
        {
            // The total row is not one indicator, so its code and name are blanked on every call.
            a.编码 = "";
            a.名称 = "";
            // Accumulates in place into a, leaving b unchanged, so a must be the running-total
            // row, not a source indicator.
            a.合计 = a.合计 + b.合计;
            a.数量 = a.数量 + b.数量;
            a.其中人工费 = a.其中人工费 + b.其中人工费;
            a.其中机械费 = a.其中机械费 + b.其中机械费;
            a.其中商品砼价差 = a.其中商品砼价差 + b.其中商品砼价差;
            a.其中商品砼量差 = a.其中商品砼量差 + b.其中商品砼量差;
            a.未计价材料 = a.未计价材料 + b.未计价材料;
            a.规费 = a.规费 + b.规费;
            a.暂列金额 = a.暂列金额 + b.暂列金额;
            a.总包服务费 = a.总包服务费 + b.总包服务费;
            a.对比合计 = a.对比合计 + b.对比合计;
            // Recomputed from the accumulated totals on each call, so the stored percentage is that of
            // the running total. With 合计 120 and 对比合计 100 it is 20.00; when 对比合计 is 0 the divisor
            // becomes 合计, giving 100 for any nonzero 合计, and 0 when both are 0.
            a.百分比 = (a.对比合计 == 0 && a.合计 == 0) ? 0 : Math.Round((a.合计 - a.对比合计) / (a.对比合计 == 0 ? a.合计 : a.对比合计) * 100, 2);
            // Also recomputed from the accumulated totals, e.g. 120 - 100 gives 20.00.
            a.差额 = Math.Round(a.合计 - a.对比合计, 2);
            a.专业工程暂估价 = a.专业工程暂估价 + b.专业工程暂估价;
            a.特殊项目费 = a.特殊项目费 + b.特殊项目费;
            a.措施费 = a.措施费 + b.措施费;
            a.装饰施工技术措施费 = a.装饰施工技术措施费 + b.装饰施工技术措施费;
            a.装饰施工组织措施费 = a.装饰施工组织措施费 + b.装饰施工组织措施费;
            a.装饰施工技术措施费用合计 = a.装饰施工技术措施费用合计 + b.装饰施工技术措施费用合计;
            a.装饰施工技术措施费用差额 = a.装饰施工技术措施费用差额 + b.装饰施工技术措施费用差额;
            a.保修费 = a.保修费 + b.保修费;
            a.安装费 = a.安装费 + b.安装费;
            a.工程造价指标 = a.工程造价指标 + b.工程造价指标;
            a.总面积 = a.总面积 + b.总面积;
            a.平均单价 = a.平均单价 + b.平均单价;
            a.人工费 = a.人工费 + b.人工费;
            a.材料设备费 = a.材料设备费 + b.材料设备费;
            a.措施项目费 = a.措施项目费 + b.措施项目费;
            a.安装措施项目费 = a.安装措施项目费 + b.安装措施项目费;
            a.安装规费 = a.安装规费 + b.安装规费;
            a.其中材料费 = a.其中材料费 + b.其中材料费;
            a.其中主材费 = a.其中主材费 + b.其中主材费;
            a.其中设备费 = a.其中设备费 + b.其中设备费;
            a.其中管理费 = a.其中管理费 + b.其中管理费;
            a.其中利润 = a.其中利润 + b.其中利润;
            a.分部分项工程费 = a.分部分项工程费 + b.分部分项工程费;
            a.其他项目费 = a.其他项目费 + b.其他项目费;
            a.税金 = a.税金 + b.税金;
            a.计日工 = a.计日工 + b.计日工;
            a.安全文明施工费 = a.安全文明施工费 + b.安全文明施工费;
            a.单价措施项目费 = a.单价措施项目费 + b.单价措施项目费;
            a.总价措施项目费 = a.总价措施项目费 + b.总价措施项目费;
            a.甲供材料费 = a.甲供材料费 + b.甲供材料费;
            a.其中暂估价 = a.其中暂估价 + b.其中暂估价;
            a.建筑面积 = a.建筑面积 + b.建筑面积;
            a.材料费 = a.材料费 + b.材料费;
        }
    }
}
