/*
 * Holds process-wide shared state: a pay-tax mode, several mode flags, report and update
 * interfaces, and a nesting counter that marks when saving is locked. GetNewDeMcByTonTz rewrites a
 * name string using two markers taken from a spec string, matched by the regexes that the static
 * constructor builds. Calls to LockSave and UnLockSave must come in pairs for IsLockSave to report
 * correctly.
 */
namespace RaldaZa.QD2013.QDCommon
{
    using RaldaZa.QD2013.Model;
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public static class JjCommon
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static JjCommon()
        {
            TonBhRepRegStr = "TON_BH_REP_PATTERN";
            TonLxRepRegStr = "TON_LX_REP_PATTERN";
            TonBhRegex = new Regex(@"\[[0-9]\]\([0-9]{3}\)\([0-9]{3}\)[0-9]{2}");
            TonBhRepRegex = new Regex(TonBhRepRegStr);
            TonLxRepRegex = new Regex(TonLxRepRegStr);
        }

        /// <summary>
        /// Counts LockSave calls not yet matched by UnLockSave, so nested locks stack.
        /// </summary>
        private static int LockOperCount;

        public static GcPayTaxMode CurrentPayTaxMode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public static IDoReportBzSm ReportBzSmIntf;

        public static IUpdateBzSm UpdateBzSmIntf;

        public static IUpdateBzSm UpdateShGcIntf;

        public static bool IsShModel { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public static bool IsYgModel { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public static string xxj_on { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public static bool IsShModelTwo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public static string LoadPlugDirName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public static string LoadXmPlugDirName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LockSave()
        {
            LockOperCount++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnLockSave()
        {
            LockOperCount--;
        }

        /// <summary>
        /// True while at least one LockSave is unmatched, for example after LockSave, LockSave,
        /// UnLockSave.
        /// </summary>
        public static bool IsLockSave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (LockOperCount > 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewDeMcByTonTz(string srcDeMc, string tonClMcgg)
        {
            string insertAfter = "";
            string result = srcDeMc;
            string clMcgg = tonClMcgg;

            // TonBhRegex matches text such as "[1](234)(567)89" inside the spec string.
            if (!string.IsNullOrEmpty(clMcgg) && TonBhRegex.IsMatch(clMcgg))
            {
                string bhValue = TonBhRegex.Match(clMcgg).Value;
                // Remembers the number so the type marker can later be placed directly after it.
                insertAfter = bhValue;
                if (TonBhRepRegex.IsMatch(result))
                {
                    string bhReplacement = "BH_PREFIX" + bhValue + "BH_SUFFIX";
                    result = Regex.Replace(result, TonBhRepRegStr, bhReplacement);
                }
                else
                {
                    // With no placeholder in the name, the number is prepended instead.
                    result = bhValue + result;
                }
            }
            else
            {
                // Without a usable number in the spec, any placeholder is replaced with the
                // default text.
                result = Regex.Replace(result, TonBhRepRegStr, "BH_DEFAULT");
            }

            // A null tonClMcgg leaves the type marker untouched.
            if (clMcgg != null && TonLxRepRegex.IsMatch(clMcgg))
            {
                string lxValue = TonLxRepRegex.Match(clMcgg).Value;
                if (TonLxRepRegex.IsMatch(result))
                {
                    // An existing type marker in the name is swapped for the one from the spec.
                    string oldLxValue = TonLxRepRegex.Match(result).Value;
                    result = Regex.Replace(result, oldLxValue, lxValue);
                }
                else if (!string.IsNullOrEmpty(insertAfter))
                {
                    // Otherwise the type marker goes right after the first occurrence of the
                    // number in the result.
                    result = result.Insert(result.IndexOf(insertAfter) + insertAfter.Length, lxValue);
                }
                else
                {
                    // With no number to follow, the type marker is prepended.
                    result = lxValue + result;
                }
            }
            return result;
        }

        public static string TonBhRepRegStr;

        public static string TonLxRepRegStr;

        public static Regex TonBhRegex;

        public static Regex TonBhRepRegex;

        public static Regex TonLxRepRegex;
    }

    public static class SpecialtyUtils
    {
    }
}
