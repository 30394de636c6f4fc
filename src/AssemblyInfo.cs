using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;


[assembly: AssemblyTitle("QuickLaunch - FenleTor")]
[assembly: AssemblyDescription("QuickLaunch Login")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("QuickLaunch - FenleTor")]
[assembly: AssemblyCopyright("Copyright ©  2016")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]


[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: SecurityPermission(SecurityAction.RequestMinimum, UnmanagedCode = true)]
[assembly: CLSCompliant(false)]
[assembly: Guid("6a7c8e7a-b5e3-40af-b426-71c441be3343")]
