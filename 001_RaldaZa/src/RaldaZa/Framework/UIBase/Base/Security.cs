/*
 * Answers UAC questions about the running process: whether the user is an administrator, whether
 * an elevated restart is possible, and whether a non-elevated process can be launched. The
 * administrator check runs once, during type initialization, and is cached in a static field that
 * every property reads. The two elevation properties combine that cached flag with an OS version
 * check and a registry read of the user consent prompt setting, which is repeated on each access.
 */
using System;
using System.Security;
using System.Security.Principal;
using System.Threading;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Common.SystemLayer;
using Microsoft.Win32;

namespace RaldaZa.Framework.UIBase.Base
{
    /// <summary>
    /// Defines security related functions to interact with UAC in Windows Vista
    /// </summary>
    public static class Security
    {
        #region Private Fields

        /// <summary>
        /// Computed once during type initialization, so later changes to the user's group
        /// membership within the same process are not reflected.
        /// </summary>
        private static bool isAdmin = IsCurrentUserInAdminRole();

        #endregion Private Fields

        #region Private Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsCurrentUserInAdminRole()
        {
            AppDomain appDomain = Thread.GetDomain();

            // Sets the principal policy for the whole app domain so that Thread.CurrentPrincipal
            // yields a WindowsPrincipal for the cast below; the setting stays in effect
            // afterwards.
            appDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

            return ((WindowsPrincipal)Thread.CurrentPrincipal).IsInRole(WindowsBuiltInRole.Administrator);

        }

        #endregion Private Methods

        #region Public Properties

        /// <summary>
        /// True if the current user is an administrator, false otherwise.
        /// </summary>
        public static bool IsAdministrator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isAdmin; }
        }

        /// <summary>
        /// Returns true if the current application can be restarted with 
        /// higher privileges (UAC elevation), false otherwise.
        /// </summary>
        public static bool CanElevateToAdministrator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {

                // True only on Vista or later, for a non-administrator, when the consent prompt
                // value equals 1.
                return OS.IsVistaOrLater && !IsAdministrator && IsCredentialPromptEnabled;

            }
        }

        private static Boolean IsCredentialPromptEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                Boolean enabled = false;

                try
                {

                    // Repeats the version gate itself, so the registry key is never opened on
                    // older systems.
                    if (Environment.OSVersion.Version >= OS.WindowsVista)
                    {

                        using (RegistryKey uacKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System", false))
                        {

                            // A missing key, a value that is not a DWORD, or any value other than
                            // 1 leaves enabled false; an exception during the reads also yields
                            // false through the catch.
                            if (uacKey != null)
                                if (uacKey.GetValueKind("ConsentPromptBehaviorUser") == RegistryValueKind.DWord)
                                    enabled = (Int32)uacKey.GetValue("ConsentPromptBehaviorUser") == 1;

                        }

                    }

                }
                catch (Exception)
                {
                    enabled = false;
                }

                return enabled;
            }
        }

        /// <summary>
        /// Returns true if the current application is able to launch a non-elevated process when UAC is enabled.
        /// </summary>
        public static bool CanLaunchNonAdminProcess
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {

                // Non-administrators can always launch a non-elevated process; an administrator
                // can only on Vista or later with the consent prompt value at 1.
                if (IsAdministrator)
                    return OS.IsVistaOrLater && IsCredentialPromptEnabled;
                else
                    return true;

            }
        }

        #endregion Public Properties
    }
}
