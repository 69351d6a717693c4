/*
 * Holds five string values as a plain data record. Each property reads and writes its own private
 * field with no checks or conversion, so any value is kept exactly as given, including null or
 * empty. Callers fill the properties directly after construction.
 */
namespace RaldaZa.QD2013.Model.DataCenter
{
    public class FzdexzItem
    {
        /// <summary>
        /// The empty constructor leaves every property null until it is assigned.
        /// </summary>
        public FzdexzItem()
        {
        }

        private string _fzfs;
        public string Fzfs
        {
            get
            {
                return _fzfs;
            }
            set
            {
                _fzfs = value;
            }
        }
        private string _lb;
        public string Lb
        {
            get
            {
                return _lb;
            }
            set
            {
                _lb = value;
            }
        }
        private string _fw;
        public string Fw
        {
            get
            {
                return _fw;
            }
            set
            {
                _fw = value;
            }
        }
        private string _sj;
        public string Sj
        {
            get
            {
                return _sj;
            }
            set
            {
                _sj = value;
            }
        }
        private string _debh;
        public string Debh
        {
            get
            {
                return _debh;
            }

            set
            {
                _debh = value;
            }
        }
    }
}
