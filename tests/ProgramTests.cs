/*
 * Runs the built executable in a throwaway AppDomain on each call and reports whether its message
 * loop ever went idle. When asked to save, the idle handler fills the configuration form's named
 * controls and clicks Save, so later runs in the same test see the stored credentials.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class ProgramTests
{
    static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickLaunch_FenleTor.exe");

    public ProgramTests()
    {
        // Each test gets a new empty directory, so relative files such as the script and the
        // opened marker never carry over from another test.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Environment.CurrentDirectory);
    }

    static bool Start(string[] args, bool save = false)
    {
        bool shown = false;
        var thread = new Thread(() =>
        {
            var domain = AppDomain.CreateDomain("QuickLaunch", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Exe + ".config" });
            domain.SetData("save", save);
            domain.DoCallBack(() => Application.Idle += Fill);
            domain.ExecuteAssembly(Exe, args);
            // ExecuteAssembly returns only when the program's entry point does, and the flag
            // exists only if Fill ran.
            shown = domain.GetData("shown") != null;
            AppDomain.Unload(domain);
        });
        thread.Start();
        thread.Join();
        return shown;
    }

    static void Fill(object sender, EventArgs e)
    {
        // Unhooked first so that the handler acts only on the first idle.
        Application.Idle -= Fill;
        AppDomain.CurrentDomain.SetData("shown", true);
        var form = Application.OpenForms[0];
        if (!(bool)AppDomain.CurrentDomain.GetData("save"))
            form.Close();
        else
        {
            form.Controls["Username"].Text = "a b";
            form.Controls["Password"].Text = "p&w";
            ((CheckBox)form.Controls["UserAgreement"]).Checked = true;
            ((Button)form.Controls["Save"]).PerformClick();
        }
    }

    [Fact]
    public void SavedLoginOpensTheQuickLaunchUrl()
    {
        // A relative path shaped like the login URL, carrying the values Fill types in encoded
        // form: the space in a b becomes %20 and the ampersand in p&w becomes %26.
        var browser = "https:/localhost:8000/quick-launch-login/?Username=a%20b&Password=p%26w";
        Directory.CreateDirectory(Path.GetDirectoryName(browser));
        File.WriteAllText(browser, "#!/bin/sh\ntouch opened\n");
        Process.Start("chmod", "+x " + browser).WaitForExit();

        Assert.True(Start(new string[0], true));
        Thread.Sleep(1000);
        Assert.False(File.Exists("opened"));

        Assert.False(Start(new string[0]));
        // Polls up to 50 times at 100 ms each, about five seconds in all, for the marker file the
        // script creates.
        for (int i = 0; i < 50 && !File.Exists("opened"); i++)
            Thread.Sleep(100);
        Assert.True(File.Exists("opened"));
    }

    [Fact]
    public void FailedLaunchShowsConfiguration()
    {
        Start(new string[0], true);
        Assert.True(Start(new string[0]));
    }

    [Fact]
    public void SecondCopyReturnsAtOnce()
    {
        var mutex = new Mutex(true, "Local\\6a7c8e7a-b5e3-40af-b426-71c441be3343");
        Assert.False(Start(new[] { "/config" }));
        mutex.ReleaseMutex();
    }
}
