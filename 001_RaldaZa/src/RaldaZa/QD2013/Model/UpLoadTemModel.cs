/*
 * Holds an uploaded template's numeric Id, name, content and type as settable properties.
 */
using System;

namespace RaldaZa.QD2013.Model
{
    public class UpLoadTemModel
    {
        public long Id { get; set; }
        public string Name { get; set; }

        public string Content { get; set; }

        public string Type { get; set; }
    }
}
