namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm
    {
        //焦点通知开关：Focus(false) 暂停、Focus(true) 恢复
        public FocusSwitch TreeListOperator => new FocusSwitch(this);

        public struct FocusSwitch
        {
            private readonly BillQuantityForm form;

            public FocusSwitch(BillQuantityForm form)
            {
                this.form = form;
            }

            public void Focus(bool on)
            {
                form.refreshDepth += on ? -1 : 1;
            }
        }
    }
}
