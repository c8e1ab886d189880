using System.Diagnostics;
using System.Runtime.CompilerServices;
using BraleTia.Forms;
using FendaTor.Core;
using Xunit;

namespace FendaTor.Tests;

/// <summary>
/// The licence and news stand-ins of stubs/, reached through the settings that point the program
/// at them, as start.sh sets them.
/// </summary>
[Collection("AppData")]
public class ServerStandInTests
{
    [Fact]
    public void ActivationAgainstLicenceStandInIsRefusedAndLimitsStayBasic()
    {
        TestSupport.UseTemporaryAppData();
        using var server = StandIn.Start("licence_server.py");
        Environment.SetEnvironmentVariable("FENDATOR_LICENSE_URL", $"http://127.0.0.1:{server.Port}/api/v2/activate");
        try
        {
            TestSupport.RunSta(() =>
            {
                var apex = new ApexClass();
                apex.InitializeLicense();
                bool activated = false;
                using var form = new ActivationForm(apex);
                form.LicenseActivated += () => activated = true;
                form.Show();
                Application.DoEvents();

                var button = TestSupport.Field<Button>(form, "btnRequestTrial");
                var messages = TestSupport.Field<Label>(form, "lblMessages");
                messages.Text = "";
                button.PerformClick();
                PumpUntil(() => button.Enabled && messages.Text.Length > 0);

                Assert.Contains("refused", messages.Text);
                Assert.False(activated);
                Assert.False(apex.License.IsValid);
                Assert.Equal(20, apex.Limits.MaxContours);
                Assert.False(apex.Limits.AllowLaser);
            });
        }
        finally
        {
            Environment.SetEnvironmentVariable("FENDATOR_LICENSE_URL", null);
        }
    }

    [Fact]
    public void NewsFromNewsStandInReachThePanelAndNoServerLeavesItClosed()
    {
        TestSupport.UseTemporaryAppData();
        string file = Path.Combine(Path.GetTempPath(), $"news_{Guid.NewGuid():N}.json");
        File.WriteAllText(file, "[{\"title\":\"First news\",\"body\":\"one\"},{\"title\":\"Second news\",\"body\":\"two\",\"bullets\":[\"a\"]}]");
        using var server = StandIn.Start("news_server.py", file);
        try
        {
            Environment.SetEnvironmentVariable("FENDATOR_NEWS_URL", $"http://127.0.0.1:{server.Port}/api/news");
            var texts = ShowMainWindowAndReadNews();
            Assert.Contains("First news", texts);
            Assert.Contains("Second news", texts);

            server.Dispose();
            Assert.Empty(ShowMainWindowAndReadNews());
        }
        finally
        {
            Environment.SetEnvironmentVariable("FENDATOR_NEWS_URL", null);
        }
    }

    private static List<string> ShowMainWindowAndReadNews()
    {
        var texts = new List<string>();
        TestSupport.RunSta(() =>
        {
            using var form = new BraleTia.Form1();
            form.Show();
            var body = TestSupport.Field<FlowLayoutPanel>(form, "flpNewsBody");
            PumpUntil(() => body.Controls.Count > 0, 3000);
            texts.AddRange(body.Controls.Cast<Control>().SelectMany(Texts));
            form.Close();
        });
        return texts;
    }

    private static IEnumerable<string> Texts(Control control) =>
        new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));

    private static void PumpUntil(Func<bool> done, int timeoutMs = 30000)
    {
        var stopwatch = Stopwatch.StartNew();
        while (!done() && stopwatch.ElapsedMilliseconds < timeoutMs)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>A stand-in server of stubs/, started on a free port of 127.0.0.1.</summary>
    private sealed class StandIn : IDisposable
    {
        private readonly Process _process;
        public int Port { get; }

        private StandIn(Process process, int port)
        {
            _process = process;
            Port = port;
        }

        public static StandIn Start(string script, string arguments = "", [CallerFilePath] string source = "")
        {
            string path = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source)!, "..", "..", "stubs", script));
            var process = Process.Start(new ProcessStartInfo("python3", $"\"{path}\" {arguments} --port 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            })!;
            process.ErrorDataReceived += (_, _) => { };
            process.BeginErrorReadLine();
            return new StandIn(process, int.Parse(process.StandardOutput.ReadLine()!));
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit();
            }
        }
    }
}
