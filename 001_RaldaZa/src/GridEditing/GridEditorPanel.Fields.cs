namespace GridEditing
{
    partial class GridEditorPanel
    {
        private System.Windows.Forms.LinkLabel lnkHelp;
        private System.Windows.Forms.GroupBox optionsGroup;
        private System.Windows.Forms.ComboBox cmbHeaderMode;
        private System.Windows.Forms.Label lblSecondary;
    }
}
