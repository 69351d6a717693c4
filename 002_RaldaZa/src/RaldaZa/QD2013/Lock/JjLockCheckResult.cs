/*
 * Holds the outcome of a check in a mutable pair, a bool flag and an optional message, each backed
 * by a private field with plain get and set. JjLockCheckHelper.DoCheck fills it and sets Message
 * only when the flag is false.
 */
namespace RaldaZa.QD2013.Lock
{
    public class JjLockCheckResult
    {
        private bool _checkResult;
        /// <summary>
        /// Stays null unless assigned, which is the case for every passing result from DoCheck.
        /// </summary>
        private string _message;

        /// <summary>
        ///  true=未被踢，false=被踢
        /// </summary>
        public bool CheckResult
        {
            get => _checkResult;
            set => _checkResult = value;
        }

        /// <summary>
        ///  信息
        /// </summary>
        public string Message
        {
            get => _message;
            set => _message = value;
        }
    }
}
