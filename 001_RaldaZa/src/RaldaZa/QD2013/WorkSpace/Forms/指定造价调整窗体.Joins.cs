using System;
using System.Threading;
using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 指定造价调整窗体
    {
        //调整线程：AdjustWorker 在等待窗体下调价
        void AdjustWork(bool preview, WaitForm2 waitForm)
        {
            NewWorker(preview, waitForm).Run();
        }

        //等待窗体上的按钮：停止调整线程（AdjustThreadContext.CancelAdjust）
        void ConfigureWork(Thread th, WaitForm2 waitForm)
        {
            new AdjustThreadContext { thread = th, worker = NewWorker(false, waitForm) }.CancelAdjust(null, EventArgs.Empty);
        }

        AdjustWorker NewWorker(bool preview, WaitForm2 waitForm)
        {
            return new AdjustWorker { waitForm = waitForm, context = new AdjustContext { form = this, preview = preview } };
        }

        //工程还没有算出造价
        bool NotValue()
        {
            return WorkSpace.Document != null && !WorkSpace.Document.Calced;
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void aXkVIyt85UhEnSLRUXlQ(object o)
        {
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void ySet4Xt8SReqA2iLYT6G(object o)
        {
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void rFZ2oXt8FU19MdyKNkXe(object o)
        {
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void cJqXARt8Ywqyr7kFwik0(object o)
        {
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void PK44wht1XA9lVwiqBfDb(object o)
        {
        }
    }
}
