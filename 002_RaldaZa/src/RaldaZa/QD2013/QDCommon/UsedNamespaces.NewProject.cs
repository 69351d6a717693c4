// Namespaces that the new-project, template and overview files import and whose types stand elsewhere or are not needed.
namespace RaldaZa.Bussing { }
namespace RaldaZa.Collections { }
namespace RaldaZa.Localization.LanguageResource.ResMessage { }
namespace RaldaZa.Localization.LanguageResource.Extension { }
namespace RaldaZa.QD2013.Common.Bussing { }
namespace RaldaZa.QD2013.Localization.LanguageResource { }
namespace RaldaZa.QD2013.UIModel { }
namespace RaldaZa.Report { }
namespace RaldaZa.Resource { }
namespace RaldaZa.Units { }
namespace RaldaZa.Utility { }
namespace RaldaZa.Utility.Extension { }
namespace RaldaZa.Utility.Extension.WinForm { }

// Types that ProjectOverviewDataManager.cs names in alias directives and does not use.
namespace RaldaZa.QD2013.Common.Assist.Const
{
    public static class ConstStrings
    {
        public static class Default { }
    }
}

namespace RaldaZa.Calculate.Db.Common.Const
{
    public static class ConstStrings
    {
        public static class XmlTag { }
    }
}

namespace RaldaZa.Utils
{
    public static class FormsTools { }
}
