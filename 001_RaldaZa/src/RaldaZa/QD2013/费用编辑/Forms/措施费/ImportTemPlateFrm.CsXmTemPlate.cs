/*
 * Holds helper types nested in ImportTemPlateFrm and a plain data class for a template. One helper
 * appends a fee item to the form's fee table and then has the total recomputed. Another offers two
 * predicates that compare an item's BL with the same looked-up string. The third pushes a
 * selection value down a tree of nodes: it writes the value into each node's XElement and adds or
 * removes each node's key in the form's subTemplateXmlDoc collection. CsXmTemPlate only stores
 * values through get/set properties.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费 {

    public partial class ImportTemPlateFrm : Form {

        private sealed partial class dal {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void qde(FyItem i) {
                // The item is in FyItems before qdd.UpdateTotal is called with it, so that call
                // always sees it already in the table.
                this.fyTable.FyItems.Add(i);
                this.qdd.UpdateTotal(i, "");
            }
        }

        [Serializable]
        private sealed class dam {
            /// <summary>
            /// qdf is one shared instance created when the type is first used. The predicate
            /// methods are instance methods, so calls to them go through an instance such as this
            /// one.
            /// </summary>
            public static readonly ImportTemPlateFrm.dam qdf = new ImportTemPlateFrm.dam();
            /// <summary>
            /// qdg and qdh have no initializer, so they stay null until something assigns them, and
            /// invoking either while null throws NullReferenceException.
            /// </summary>
            public static Func<FyItem, bool> qdg;
            public static Func<FyItem, bool> qdh;

            /// <summary>
            /// qdi and qdj give the same answer for any item: true only when BL equals, by ordinal
            /// string comparison, the string returned for 251898.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool qdi(FyItem i) {
                return i.BL == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251898);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool qdj(FyItem i) {
                return i.BL == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251898);
            }
        }

        private sealed class dan {
            /// <summary>
            /// qdk is the form whose subTemplateXmlDoc collection qdl adds keys to and removes keys
            /// from, so it must be set before qdl runs.
            /// </summary>
            public ImportTemPlateFrm qdk;
            /// <summary>
            /// action is what qdl calls on the children of each branch node, and descent below the
            /// given list happens only through it. If action is null, qdl throws on the first node
            /// that has children.
            /// </summary>
            public Action<List<TreeListNode>, string> action;

            /// <summary>
            /// Sets the selection attribute to isSelect on every node in list, and on every
            /// descendant of branch nodes. It keeps qdk.subTemplateXmlDoc in step with each node's key.
            /// Each node's Tag must be an XElement that has the key attribute, or this throws
            /// NullReferenceException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void qdl(List<TreeListNode> list, string isSelect) {
                foreach (TreeListNode current in list) {
                    // Branch and leaf nodes get the same attribute and key update. Only branches
                    // then hand their children on to action.
                    if (current.Nodes.Count != 0) {
                        XElement xElement = current.Tag as XElement;
                        XAttribute xAttribute = xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239734));
                        // xAttribute stays null after a new attribute is added, so the check below
                        // skips it and each node is written once. Example: a node lacking the
                        // attribute gets a new one holding isSelect, while a node holding another
                        // value has it overwritten.
                        if (xAttribute == null) {
                            XAttribute content = new XAttribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239734), isSelect);
                            xElement.Add(content);
                        }
                        if (xAttribute != null) {
                            xAttribute.Value = isSelect;
                        }
                        string value = xElement.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190598)).Value;
                        // Only the value returned for 57904 counts as selected. In that case the
                        // key is added, and the Contains guard keeps this code from adding it
                        // twice. Any other isSelect, null included, removes the key if present.
                        if (isSelect == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57904)) {
                            if (!this.qdk.subTemplateXmlDoc.Contains(value)) {
                                this.qdk.subTemplateXmlDoc.Add(value);
                            }
                        }
                        else if (this.qdk.subTemplateXmlDoc.Contains(value)) {
                            this.qdk.subTemplateXmlDoc.Remove(value);
                        }
                        // The parent's attribute and key are updated before its children are
                        // passed on. The children are first copied into a new list.
                        this.action(current.Nodes.ToList<TreeListNode>(), isSelect);
                    }
                    else {
                        XElement xElement2 = current.Tag as XElement;
                        XAttribute xAttribute2 = xElement2.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239734));
                        if (xAttribute2 == null) {
                            XAttribute content2 = new XAttribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239734), isSelect);
                            xElement2.Add(content2);
                        }
                        if (xAttribute2 != null) {
                            xAttribute2.Value = isSelect;
                        }
                        string value2 = xElement2.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190598)).Value;
                        // Same selection rule as the branch path: add the key once when selected,
                        // otherwise remove it if present.
                        if (isSelect == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57904)) {
                            if (!this.qdk.subTemplateXmlDoc.Contains(value2)) {
                                this.qdk.subTemplateXmlDoc.Add(value2);
                            }
                        }
                        else if (this.qdk.subTemplateXmlDoc.Contains(value2)) {
                            this.qdk.subTemplateXmlDoc.Remove(value2);
                        }
                    }
                }
            }
        }
    }

    public partial class CsXmTemPlate {
        /// <summary>
        /// Each property reads and writes its backing field directly, with no validation, defaults
        /// or change notice, so every value starts null until set.
        /// </summary>
        public string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.name = value;
            }
        }

        public string Var {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.var;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.var = value;
            }
        }

        public string Specialty {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.specialty;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.specialty = value;
            }
        }

        public string ResourceId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.resourceId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.resourceId = value;
            }
        }

        public string Remark {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.remark;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.remark = value;
            }
        }

        public string ImportPath {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.importPath;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.importPath = value;
            }
        }

        /// <summary>
        /// ImportFyTable stores the FyTable reference it is given rather than a copy, so later
        /// changes to that table show through this property.
        /// </summary>
        public FyTable ImportFyTable {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.importFyTable;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.importFyTable = value;
            }
        }

        string name;

        string var;

        string specialty;

        string resourceId;

        string remark;

        string importPath;

        FyTable importFyTable;
    }
}
