using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

[assembly: AssemblyTitle("晨曦工程计价系统2017")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("晨曦工程计价系统2017")]
[assembly: AssemblyCopyright("Copyright ©  2005-2021")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: UIPermission(SecurityAction.RequestMinimum, Unrestricted = true)]

// 程序集的版本信息由下面四个值组成: 
//
//      主版本
//      次版本
//      生成号
//      修订号
[assembly: AssemblyFileVersion("21.7.7.1")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("21.7.7.1")]
[assembly: AssemblyInformationalVersion("21.7.7.1")]
