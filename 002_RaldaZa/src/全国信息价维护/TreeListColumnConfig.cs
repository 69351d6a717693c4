/*
 * Holds the settings for one tree-list column: its identifiers and captions, width and alignment,
 * numeric precision, visibility, edit, frozen and expanded flags, and a description of its editor
 * given as strings. Each property reads and writes its backing field directly with no checks, so
 * an unset instance has null strings, zero numbers and false flags. Alignment, precision type and
 * editor type are kept as plain strings, so turning them into control settings is left to whatever
 * code consumes this class.
 */
using DevExpress.XtraTreeList;
using RaldaZa.UIControl;
namespace 全国信息价维护
{
    /// <summary>
    /// Internal by default, so it can be used only within this assembly.
    /// </summary>
    class TreeListColumnConfig
    {
        string columnName;
        string fieldName;
        string caption;
        string customizationCaption;
        /// <summary>
        /// No range is enforced; zero or negative widths are stored as given.
        /// </summary>
        int width;
        string alignment;
        string preDefineType;
        /// <summary>
        /// Stored as a plain int with no bounds, next to a separate precisionName string.
        /// </summary>
        int precision;
        bool isVisible;
        bool allowEdit;
        string precisionName;
        bool isExpanded;
        string editorName;
        string editorType;
        /// <summary>
        /// Free-form text kept exactly as assigned; nothing here parses it.
        /// </summary>
        string editorParameters;
        bool isFrozen;
        bool isAutoVisibleColumn;
        public string ColumnName
        {
            get { return this.columnName; }
            set { columnName = value; }
        }
        public string FieldName
        {
            get { return this.fieldName; }
            set { fieldName = value; }
        }
        public string Caption
        {
            get { return this.caption; }
            set { caption = value; }
        }
        public string CustomizationCaption
        {
            get { return this.customizationCaption; }
            set { customizationCaption = value; }
        }
        public int Width
        {
            get { return this.width; }
            set { width = value; }
        }
        public string Alignment
        {
            get { return this.alignment; }
            set { alignment = value; }
        }
        public string PreDefineType
        {
            get { return this.preDefineType; }
            set { preDefineType = value; }
        }
        public int Precision
        {
            get { return this.precision; }
            set { precision = value; }
        }
        /// <summary>
        /// Defaults to false, so a new instance is hidden until this is set.
        /// </summary>
        public bool IsVisible
        {
            get { return this.isVisible; }
            set { isVisible = value; }
        }
        public bool AllowEdit
        {
            get { return this.allowEdit; }
            set { allowEdit = value; }
        }
        public string PrecisionName
        {
            get { return this.precisionName; }
            set { precisionName = value; }
        }
        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set { isExpanded = value; }
        }
        public string EditorName
        {
            get { return this.editorName; }
            set { editorName = value; }
        }
        public string EditorType
        {
            get { return this.editorType; }
            set { editorType = value; }
        }
        public string EditorParameters
        {
            get { return this.editorParameters; }
            set { editorParameters = value; }
        }
        public bool IsFrozen
        {
            get { return this.isFrozen; }
            set { isFrozen = value; }
        }
        /// <summary>
        /// Kept separately from IsVisible; this class never relates the two flags.
        /// </summary>
        public bool IsAutoVisibleColumn
        {
            get { return this.isAutoVisibleColumn; }
            set { isAutoVisibleColumn = value; }
        }
    }
}
