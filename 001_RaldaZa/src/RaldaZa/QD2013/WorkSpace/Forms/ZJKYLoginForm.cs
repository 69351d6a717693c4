namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// Login window of the extended province; signs in the same way as LoginForm.
    /// </summary>
    public class ZJKYLoginForm : LoginForm
    {
        public ZJKYLoginForm()
            : base(null)
        {
        }
    }
}
