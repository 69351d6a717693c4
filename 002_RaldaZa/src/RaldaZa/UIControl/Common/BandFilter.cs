/*
 * Holds a name string and a boolean flag, exposed as the Name and Value properties over the fBody
 * and fIsPivot fields, with no validation or change notification.
 */
namespace RaldaZa.UIControl.Common
{
    public class BandFilter
    {
        private string fBody;
        private bool fIsPivot;
        public string Name
        {
            get
            {
                return this.fBody;
            }
            set
            {
                this.fBody = value;
            }
        }
        public bool Value
        {
            get
            {
                return this.fIsPivot;
            }
            set
            {
                this.fIsPivot = value;
            }
        }
        public BandFilter()
        {
        }
    }
}
