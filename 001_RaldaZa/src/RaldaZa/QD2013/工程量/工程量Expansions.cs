using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>分部分项：单位工程的清单界面</summary>
    public class 分部分项 : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new BillQuantityForm { XmListType = XmListType.Fbfx };
        }

        public override string GetName()
        {
            return "分部分项";
        }
    }

    /// <summary>工程量的文档视图插件：分部分项与计日工两页</summary>
    public class 工程量Expansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new 分部分项(), new 计日工() };
        }
    }
}
