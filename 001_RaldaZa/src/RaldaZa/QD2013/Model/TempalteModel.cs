/*
 * Describes a selectable template entry: its name, type and content, plus optional user and
 * enterprise owner ids.
 */
using System;

namespace RaldaZa.QD2013.Model
{
    public class TempalteModel
    {
        public bool Select { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// Nullable, so an absent owner stays null rather than zero.
        /// </summary>
        public long? UserId { get; set; }
        public long? EnterpriseId { get; set; }
    }
}
