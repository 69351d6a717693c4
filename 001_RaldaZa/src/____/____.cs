/*
 * Gives the host a new 说明信息视图 control on every GenerateControl call.
 */
namespace 说明信息
{
    public class 说明信息 : RaldaZa.QD2013.XmViewExpansion
    {
        public override System.Windows.Forms.Control GenerateControl()
        {
            return new 说明信息视图();
        }
    }
}
