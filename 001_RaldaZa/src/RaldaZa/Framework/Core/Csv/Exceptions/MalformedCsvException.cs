using System;

namespace RaldaZa.Framework.Core.Csv.Exceptions
{
    [Serializable]
    public class MalformedCsvException : Exception
    {
        public MalformedCsvException(string message) : base(message)
        {
        }
    }
}
