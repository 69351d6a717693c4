/*
 * Pairs a name string with a ClHzXmLy value; the constructor sets both, and either can be replaced
 * later.
 */
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总.Modes {
    public class ClHzLy {
        public ClHzLy(string name, ClHzXmLy value) {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public ClHzXmLy Value { get; set; }
    }
}
