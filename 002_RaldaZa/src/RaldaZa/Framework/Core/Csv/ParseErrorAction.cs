namespace RaldaZa.Framework.Core.Csv
{
    /// <summary>
    /// Enumerates the possible actions a CsvReader can take when encountering a parsing error.
    /// </summary>
    public enum ParseErrorAction
    {
        /// <summary>
        /// Invoke the CsvReader's ParseError event.
        /// </summary>
        RaiseEvent = 0,

        /// <summary>
        /// Skip this line and advance to the next one.
        /// </summary>
        AdvanceToNextLine = 1,

        /// <summary>
        /// Throw an exception.
        /// </summary>
        ThrowException = 2
    }
}
