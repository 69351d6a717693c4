/*
 * Rebuilds a catalog node's fee table as a fixed list of other-fee rows; the fee element is only
 * checked for presence, and its contents are not read.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.费用汇总类;
using RaldaZa.ShareLibrary;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness.文件类型转换;


namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入重庆导则:QgDzTranf,IFjDzTranf
    {
        #region 私有函数

        #region 费用
        private void FeiYongHuiZongABar(XElement FyElem, GcCatalog aNode)
        {
            if (FyElem.IsNotNull() == false)
            {
                return;
            }

            // Clearing first means a repeated import replaces the rows instead of appending a
            // second set.
            aNode.FyData.FyBiao.Items.Clear();
            aNode.FyData.FyBiao.TableType = FyTableType.FyQtFy;

            string[] ss = {"措施费合计","建安工程费","建设项目其他费用","预备费及融资费用","调整价","进项税","甲供材料" };

            for (int i = 0; i < ss.Length; i++)
            {
                string mc = ss[i];
                FyItem a = (FyItem)aNode.FyData.FyBiao.Items.AddNew();
                // The serial is read after AddNew, so it counts the new row: the first row gets
                // "1" and the seventh gets "7".
                a.Value = aNode.FyData.FyBiao.Items.Count.ToString();
                a.Name = mc;
                // Top-level codes come from the name lookup, while the two sub-rows below set
                // their codes directly.
                a.FyDm = GetFyDm(a.Name);

                if (a.Name == "甲供材料")
                {
                    // The remark flags this row as excluded from the total.
                    a.Bz = "不计入合计";
                }
                else if (a.Name == "预备费及融资费用")
                {
                    // The two reserve sub-rows hang only under this parent's Children, not in the
                    // table's Items.
                    FyItem b;
                    b = new FyItem();
                    b.Name = "基本预备费";
                    // Sub-row numbers combine a position prefix with the parent's serial, giving
                    // "1-4" and "2-4" here.
                    b.Value = "1-" + a.Value;
                    b.FyDm = "FyJbYbjf";
                    a.Children.Add(b);

                    b = new FyItem();
                    b.Name = "价格预备费";
                    b.Value = "2-" + a.Value;
                    b.FyDm = "FyJgYbjf";
                    a.Children.Add(b);
                }
            }
        }

        #endregion
        #endregion
    }
}
