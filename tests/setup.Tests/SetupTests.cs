using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using setup;
using setup.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

// The installer run as `setup --install` / `setup --remove` (its own Main), on a machine laid out in
// a temporary folder: the Windows folders come from the environment, the registry is a private Mono
// registry (MONO_REGISTRY_PATH), and setup.ini sits beside setup.exe.
public class SetupTests : IClassFixture<SetupTests.Machine>
{
    static readonly string Root = Path.Combine(Path.GetTempPath(), "setup.Tests." + Guid.NewGuid().ToString("N"));
    static readonly string SetupExe = typeof(Install).Assembly.Location;
    const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\JalvinoAnalytics";

    public class Machine : IDisposable
    {
        public Machine()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            foreach (var (name, folder) in new[] { ("windir", "Windows"), ("ProgramFiles", "Program Files"), ("ProgramData", "ProgramData"), ("TEMP", "Temp") })
            {
                Directory.CreateDirectory(Path.Combine(Root, folder));
                Environment.SetEnvironmentVariable(name, Path.Combine(Root, folder));
            }
            // The product's ports, chosen free on this machine (CommonVars reads them from here).
            using (RegistryKey vars = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalvino\Vars"))
                foreach (string port in new[] { "DB_PORT", "REDIS_PORT", "RABBIT_PORT", "RABBIT_MGMT_PORT", "ERL_EPMD_PORT", "MQTT_PORT" })
                    vars.SetValue(port, FreePort().ToString());
            using (RegistryKey net = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                net.SetValue("Release", "528040");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(SetupExe), "setup.ini"),
                "[product]\r\nPRODUCTNAME=Jalvino Analytics\r\nPRODUCTVERSION=4.05.00.00\r\nPRODUCTKEY=JalvinoAnalytics\r\n" +
                "CORE_MSI_GUID={6A0C5E2B-1F43-4C84-9D0E-3B7D8E0F1A21}\r\nJALVINO_MONGODB_HOST=127.0.0.1\r\nIA_WEB_PORT=9197\r\n" +
                "[svc]\r\n1=ia_opcua_connector\r\n[dynamic]\r\n[installed]\r\nIA_Webserver=Web Server\r\n");
        }

        public void Dispose() => Directory.Delete(Root, true);
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Any, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static void WindowsVersion(string build)
    {
        const string key = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        Registry.LocalMachine.DeleteSubKeyTree(key, false);
        if (build != null)
            using (RegistryKey version = Registry.LocalMachine.CreateSubKey(key))
            {
                version.SetValue("ProductName", "Windows Server 2019 Standard");
                version.SetValue("CurrentBuild", build);
            }
    }

    static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

    /// <summary>Runs setup.exe's Main in this process; script is called every 100 ms while it runs.</summary>
    static void RunSetup(string argument, Action script)
    {
        var timer = new Timer { Interval = 100 };
        var deadline = DateTime.Now.AddSeconds(60);
        timer.Tick += (s, e) =>
        {
            if (DateTime.Now > deadline)
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            else
                script();
        };
        timer.Start();
        typeof(Install).Assembly.EntryPoint.Invoke(null, new object[] { new[] { argument } });
        timer.Stop();
    }

    [Fact]
    public void InstallChecksTheSystemThenRefusesAMadeUpLicenceKey()
    {
        WindowsVersion("17763");
        string checkStatus = null, dialogText = null, status = null;
        bool keyEntered = false;
        RunSetup("--install", () =>
        {
            var check = Application.OpenForms.OfType<SystemCheckDialog>().FirstOrDefault();
            var dialog = Application.OpenForms.OfType<CustomDialog>().FirstOrDefault();
            var install = Application.OpenForms.OfType<Install>().FirstOrDefault();
            if (check != null)
            {
                checkStatus = Find<Label>(check, "labelFinalStatus").Text;
                check.Close();
            }
            else if (dialog != null)
            {
                dialogText = dialog.labelDialogText.Text;
                dialog.Close();
            }
            else if (!keyEntered && Find<Button>(install, "buttonInstall").Enabled)
            {
                keyEntered = true;
                Find<TextBox>(install, "textBoxLicenseKey").Text = "QWERTY-ASDFGH-ZXCVBN-POIUYT-LKJHGF-MNBVCX";
                // Clicked after this tick returns, so that the ticks go on inside the dialogs it opens.
                install.BeginInvoke((Action)Find<Button>(install, "buttonInstall").PerformClick);
            }
            else if (keyEntered && Find<Button>(install, "buttonInstall").Enabled)
            {
                status = Find<Label>(install, "labelStatus").Text;
                install.Close();
            }
        });

        Assert.StartsWith("All requirement checks have been passed", checkStatus);
        Assert.Contains("License key you have entered is associated with version v", dialogText);
        Assert.Equal("Invalid License Key.", status);
        string log = File.ReadAllText(Common.LOG_PATH);
        Assert.Contains("System requirement checks passed.", log);
        Assert.Contains("License key does not match with setup version.", log);
        Assert.Contains("Invalid License Key. Nothing has been installed.", log);
        Assert.DoesNotContain("Installing files.", log);
        Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Jalvino\ExDT"));
    }

    [Fact]
    public void FailedSystemCheckEndsTheInstallBeforeTheLicence()
    {
        WindowsVersion(null);
        string checkStatus = null, osCheck = null;
        bool licenceAsked = false;
        RunSetup("--install", () =>
        {
            var check = Application.OpenForms.OfType<SystemCheckDialog>().FirstOrDefault();
            if (check != null)
            {
                checkStatus = Find<Label>(check, "labelFinalStatus").Text;
                osCheck = Find<Label>(check, "labelOSVersion").Text;
                check.Close();
            }
            licenceAsked |= Application.OpenForms.OfType<Install>().Any(f => Find<Button>(f, "buttonInstall").Enabled);
        });

        Assert.StartsWith("Few requirement checks have been failed, Installation will be terminated.", checkStatus);
        Assert.Contains("no Windows version found", osCheck);
        Assert.False(licenceAsked);
        Assert.Contains("System requirement checks failed. Installation terminated.", File.ReadAllText(Common.LOG_PATH));
    }

    // setup --remove runs in its own PID namespace: its steps kill every redis-server and python
    // process they can see, as they do on the product's machine.
    [Fact]
    public void RemoveRunsItsStepsAndDeletesTheProductsRegistryEntries()
    {
        using (RegistryKey licence = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalvino\ExDT"))
            licence.SetValue("Key", "stored key");
        using (RegistryKey web = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalvino\web"))
            web.SetValue("user", "admin");
        using (RegistryKey entry = Registry.LocalMachine.CreateSubKey(Uninstall))
            entry.SetValue("DisplayName", "Jalvino Analytics");
        string logs = Path.Combine(Root, "ProgramData.remove", "ialogs");

        string log = "";
        using (Process remove = Process.Start(new ProcessStartInfo("unshare", "--pid --fork --mount-proc --kill-child mono \"" + SetupExe + "\" --remove") { UseShellExecute = false, EnvironmentVariables = { ["ProgramData"] = Path.Combine(Root, "ProgramData.remove") } }))
        {
            for (int i = 0; i < 600 && !log.Contains("Removal completed."); i++)
            {
                Thread.Sleep(100);
                string file = Directory.Exists(logs) ? Directory.GetFiles(logs).FirstOrDefault() : null;
                log = file != null ? File.ReadAllText(file) : "";
            }
            remove.Kill();
        }

        Assert.Contains("Removal completed.", log);
        foreach (string step in new[] { "Removing the service manager", "Clearing the cache", "Deleting registries", "Uninstalling IA Application", "Deleting desktop shortcuts", "Verifying the removal" })
            Assert.Contains(step, log);
        Assert.Contains("Error : ", log);   // sc.exe, msiexec and redis-cli are not on this machine
        Assert.False(Directory.Exists(Path.Combine(Root, "registry", "LocalMachine", "software", "jalvino")));
        Assert.False(Directory.Exists(Path.Combine(Root, "registry", "LocalMachine", "software", "microsoft", "windows", "currentversion", "uninstall", "jalvinoanalytics")));
    }
}
