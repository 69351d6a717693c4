using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace 签证及索赔计价表
{
    // The names that 签证及索赔计价表窗体's pieces use and no file declares (see the README).
    partial class 签证及索赔计价表窗体
    {
        // The unit column's drop-down (its Closed event commits the chosen unit).
        RepositoryItemComboBox tkiaeI1XuiQ => repositoryItemComboBox2;

        IContainer BnBaWvovFJk => components;

        /// <summary>表中金额的币种：单位工程没有另设币种时为本币</summary>
        public int CurrencyId => SystemParamSet.SysCurrencyEnumId;

        // The constructor's last step: the unit drop-down gets the configured units (InitDwDropItems,
        // which nothing else calls); the designer has hooked the tree's events.
        private void RegisterEvents()
        {
            InitDwDropItems();
        }
    }

    /// <summary>系统参数</summary>
    public static class SystemParamSet
    {
        /// <summary>本币的币种号</summary>
        public const int SysCurrencyEnumId = 0;
    }

    /// <summary>新文件模型的常量</summary>
    public static class NewModel
    {
        public const string 文件后缀类型 = "文件后缀类型";
    }
}
