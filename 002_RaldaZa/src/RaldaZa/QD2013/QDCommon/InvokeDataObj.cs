/*
 * Pairs an arbitrary payload with an InvokeDataActionKind; the data constructor defaults the kind
 * to Auto.
 */
namespace RaldaZa.QD2013.QDCommon
{
    public class InvokeDataObj
    {
        public InvokeDataActionKind Kind;
        public object Data;
        public InvokeDataObj()
        {

        }
        public InvokeDataObj(object data, InvokeDataActionKind kind = InvokeDataActionKind.Auto)
        {
            this.Data = data;
            this.Kind = kind;
        }
    }
}
