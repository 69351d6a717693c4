/*
 * Mutable result holder: a success flag, a message, a string and an untyped payload.
 */
using System;

namespace RaldaZa.QD2013.QDCommon
{
    public class CommandResult
    {
        public CommandResult()
        {

        }

        public bool Success { get; set; }

        public string Msg { get; set; }

        public string BH { get; set; }

        public Object Object { get; set; }
    }
}
