namespace DevExpress.XtraEditors.Repository
{
    // The program's own editor settings, declared in the suite's namespace (BatchSetFee_YN's designer uses them).
    public class MyDecimalTextEdit : RepositoryItemTextEdit { }

    public class MyRepositoryItemCheckEdit : RepositoryItemCheckEdit { }
}
