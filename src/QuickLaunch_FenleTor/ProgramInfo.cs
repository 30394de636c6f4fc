/*
 * Reads the GUID attribute of the entry assembly, giving Program a fixed mutex name, and returns
 * an empty string when no such attribute exists.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace QuickLaunch_FenleTor
{
    public static class ProgramInfo
    {
        public static string AssemblyGuid
        {
            get
            {
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
                if (attributes.Length == 0)
                {
                    return String.Empty;
                }
                return ((GuidAttribute)attributes[0]).Value;
            }
        }
    }
}
