namespace RaldaZa.QD2013.Model
{
    public partial class Element
    {
        public void SetCalced(bool calced)
        {
            SetCalced(calced, true);
        }
    }
}
