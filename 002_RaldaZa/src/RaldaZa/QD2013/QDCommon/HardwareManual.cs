/*
 * Defines the HardwareManual entry, which carries only a Type string.
 */
using System;

namespace RaldaZa.QD2013.QDCommon
{
    public class HardwareManual
    {
        public string Type { get; set; }
    }
}
