using System.Text;
namespace StringResources
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Strings
    {
        private static object resourceMan;
        private static object resourceCulture;

        internal Strings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager StringsManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    resourceMan = new System.Resources.ResourceManager(ResourceStrings.StringTable.lCt3WjtfUFd(66108), typeof(Strings).Assembly);
                }
                return (global::System.Resources.ResourceManager)resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo GetCulture() { return (global::System.Globalization.CultureInfo)resourceCulture; }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static void SetCulture(object culture) { resourceCulture = culture; }

        internal static string LocalizedString01() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66220), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString02() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66260), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString03() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66338), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString04() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66388), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString05() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66454), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString06() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66516), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString07() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66558), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString08() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66602), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString09() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66648), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString10() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66712), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString11() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66746), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString12() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66768), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString13() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66814), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString14() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66906), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString15() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66966), (System.Globalization.CultureInfo)resourceCulture); }

        internal static string LocalizedString16() { return StringsManager.GetString(ResourceStrings.StringTable.lCt3WjtfUFd(66994), (System.Globalization.CultureInfo)resourceCulture); }
    }
}
