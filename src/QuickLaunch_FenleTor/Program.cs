/*
 * Runs the launcher once per session: with a saved username, password and accepted agreement it
 * opens the login page in the browser and exits, otherwise it shows the Configuration form, which
 * the "/config" argument also forces.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Configuration;
using System.Diagnostics;

namespace QuickLaunch_FenleTor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Boolean createdNew = false;

            string mutexId = string.Format("Local\\{0}", ProgramInfo.AssemblyGuid);
            // The mutex is named from the assembly GUID and owned from creation, and it stays held
            // until the using block ends, so a second launch in the same session gets createdNew
            // false.
            using (var mutex = new Mutex(true, mutexId, out createdNew))
            {
                if (!createdNew)
                {
                    return;
                }

                // Any first argument other than "/config" shows no form and opens no browser, so
                // the program just exits.
                if (args.Length > 0)
                {
                    if (args[0] == "/config")
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new Configuration());
                    }
                }
                else
                {
                    try
                    {
                        //Check to see if the login info is stored, if it is, go directly to URL
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.Username) 
                            && !string.IsNullOrEmpty(Properties.Settings.Default.Password) 
                            && Properties.Settings.Default.UserAgreement)
                        {
                            // Credentials are percent-encoded so spaces or ampersands survive the
                            // query string, for example "a b&c" becomes "a%20b%26c"; the host
                            // comes from the LoginURL app setting.
                            string url = "https://" + ConfigurationManager.AppSettings["LoginURL"] + "/quick-launch-login/?Username=" + Uri.EscapeDataString(Properties.Settings.Default.Username) + "&Password=" + Uri.EscapeDataString(Properties.Settings.Default.Password);
                            Process.Start(url);
                            return;

                        }
                        else
                        {
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            Application.Run(new Configuration());
                        }
                    }
                    catch (Exception)
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new Configuration());
                    }

                }
            }
        }
    }
}
