using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LogCollector;
using LogCollector.Services;
using Xunit;

namespace LogCollector.Tests
{
    // Needs redis-server on 127.0.0.1:36937 and RabbitMQ (management API on 127.0.0.1:36276),
    // as LogCollector/services/start.sh starts them.
    public class BackupTests
    {
        static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 8);

        static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "lc_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void Redis(params string[] args)
        {
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("redis-cli",
                "-p 36937 " + string.Join(" ", args.Select(a => "'" + a + "'"))) { UseShellExecute = false, RedirectStandardOutput = true });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
        }

        static void Rabbit(HttpMethod method, string path, string json)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("guest:guest")));
                var req = new HttpRequestMessage(method, "http://127.0.0.1:36276/api/" + path) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
                Assert.True(http.SendAsync(req).Result.IsSuccessStatusCode, path);
            }
        }

        static string Entry(ZipArchive zip, string name) =>
            new StreamReader(zip.Entries.Single(e => e.FullName.Replace('\\', '/') == name).Open()).ReadToEnd();

        [Fact]
        public void StartBackup_WritesZipWithRedisRabbitAndEnvironment_PastTheWindowsOnlySteps()
        {
            var key = "lc:" + Run + " key";
            Redis("set", key, "value-" + Run);
            Redis("hset", "lc:" + Run + ":hash", "field", "hv-" + Run);
            var queue = "lc_queue_" + Run;
            Rabbit(HttpMethod.Put, "queues/%2F/" + queue, "{\"durable\":false}");
            // A user profile with a RabbitMQ folder, where the code looks for them: ProgramData's sibling Users.
            var users = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "..", "Users"));
            var profile = Path.Combine(users, "lcuser" + Run);
            Directory.CreateDirectory(Path.Combine(profile, "AppData", "Roaming", "RabbitMQ"));
            File.WriteAllText(Path.Combine(profile, "AppData", "Roaming", "RabbitMQ", "rabbit.log"), "log " + Run);
            var activityLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SystemMonitor", "activity.log");
            if (File.Exists(activityLog)) File.Delete(activityLog); // as Program.Main does
            // The scratch root C:\Temp is a relative name under Mono. With MONO_IOMAP=all Mono makes folders under
            // that name as written but opens files under C:/Temp, so C:/Temp is made a link to C:\Temp.
            var link = new System.Diagnostics.ProcessStartInfo("sh", "-c 'mkdir -p \"$D\" C: && ln -sfn \"$PWD/$D\" C:/Temp'") { UseShellExecute = false };
            link.EnvironmentVariables["D"] = "C:\\Temp";
            System.Diagnostics.Process.Start(link).WaitForExit();
            var output = NewDir();
            string dialog = null, shown = null, status = null;
            int progress = 0;
            try
            {
                var ui = new Thread(() =>
                {
                    var form = new MainForm();
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                        if (box != null) { dialog = box.Text; box.Close(); }
                        else if (dialog != null) { timer.Stop(); shown = form.Controls.Find("logTextBox", true)[0].Text;
                            status = form.Controls.Find("_statusLabel", true)[0].Text; progress = ((ProgressBar)form.Controls.Find("_progressBar", true)[0]).Value; form.Close(); }
                    };
                    form.Shown += (s, e) =>
                    {
                        form.Controls.Find("txtOutputPath", true)[0].Text = output;
                        timer.Start();
                        ((Button)form.Controls.Find("btnStartBackup", true)[0]).PerformClick();
                    };
                    Application.Run(form);
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Assert.True(ui.Join(TimeSpan.FromMinutes(4)), "backup did not finish");

                Assert.Equal("Backup Complete", dialog);
                Assert.Equal("Backup completed", status);
                Assert.Equal(100, progress);
                Assert.Contains("Step (13/13)", shown);
                Assert.Contains("Backup completed successfully!", shown);
                var zipPath = Directory.GetFiles(output, "SystemBackup_*.zip").Single();
                using (var zip = ZipFile.OpenRead(zipPath))
                {
                    Assert.Contains(key, Entry(zip, "RedisData/redis_keys.txt"));
                    var values = Entry(zip, "RedisData/key_values/redis_data_chunk_001.txt");
                    Assert.Contains("value-" + Run, values);
                    Assert.Contains("hv-" + Run, values);
                    Assert.Contains("\"" + queue + "\"", Entry(zip, "RabbitMQAnalysis/rabbitmq_queues.json"));
                    Assert.Contains("log " + Run, Entry(zip, "UserProfiles/lcuser" + Run + "/RabbitMQ/rabbit.log"));
                    // Mono has no Machine/User variable scopes (Windows registry); the file still names the machine.
                    Assert.Contains("\"computer_name\": \"" + Environment.MachineName + "\"", Entry(zip, "EnvironmentVariables/EnvironmentVariables.json"));
                    var log = Entry(zip, "Collector.log");
                    // wevtutil, powershell and wmic are absent here: those steps log their errors and the backup goes on.
                    Assert.Contains("Error getting available event logs", log);
                    Assert.Contains("Error getting providers for log Application", log);
                    Assert.Contains("Redis data export completed successfully", log);
                    Assert.Contains("RabbitMQ analysis completed successfully", log);
                }
            }
            finally
            {
                Directory.Delete(output, true);
                Directory.Delete(profile, true);
                Redis("del", key, "lc:" + Run + ":hash");
                Rabbit(HttpMethod.Delete, "queues/%2F/" + queue, "{}");
            }
        }

        [Fact]
        public void RegistryExport_KeepsHighBitDWordsAndUnexpandedStrings()
        {
            var keyPath = @"SOFTWARE\lc_" + Run;
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyPath))
            {
                key.SetValue("Mask", unchecked((int)0xFFFFFFFF), Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("Data", "%HOME%/data", Microsoft.Win32.RegistryValueKind.ExpandString);
            }
            var dir = NewDir();
            try
            {
                new RegistryExporter(new[] { keyPath }).ExportRegistry(dir);
                var json = File.ReadAllText(Path.Combine(dir, "SOFTWARE_lc_" + Run + ".json"));
                Assert.Contains("0xFFFFFFFF (4294967295)", json);
                Assert.Contains("%HOME%/data", json);
            }
            finally
            {
                Directory.Delete(dir, true);
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(keyPath, false);
            }
        }

        [Fact]
        public void UnreachableServers_LeaveReportsInsteadOfData()
        {
            var dir = NewDir();
            try
            {
                // Nothing listens on 127.0.0.2 (the servers bind 127.0.0.1 only).
                new RedisExporter().ExportRedisData(Path.Combine(dir, "redis"), "127.0.0.2", null);
                Assert.StartsWith("Redis export failed", File.ReadAllText(Path.Combine(dir, "redis", "redis_export_summary.txt")));
                Assert.True(File.Exists(Path.Combine(dir, "redis", "redis_ping_test.txt")));

                var report = new RabbitMqAnalyzer("127.0.0.2").ExportRabbitMqAnalysisAsync(Path.Combine(dir, "rabbit")).Result;
                Assert.Equal(Path.Combine(dir, "rabbit", "rabbitmq_error_report.txt"), report);
                Assert.Contains("Failed to connect to RabbitMQ server at 127.0.0.2:36276", File.ReadAllText(report));
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
