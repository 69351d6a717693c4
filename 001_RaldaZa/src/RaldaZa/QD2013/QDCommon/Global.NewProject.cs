namespace RaldaZa.QD2013.QDCommon
{
    public static partial class Global
    {
        // The main window the program runs.
        public static AppWorkspace1 AppWorkspace => AppWorkspace1.GoldAppWorkspace;
    }
}
