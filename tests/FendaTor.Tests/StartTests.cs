using FendaTor.Core;
using FendaTor.ErrorHandling;
using Xunit;

namespace FendaTor.Tests;

[Collection("AppData")]
public class StartTests
{
    [Fact]
    public void MainWindowOpensAndCloses()
    {
        TestSupport.UseTemporaryAppData();
        TestSupport.RunSta(() =>
        {
            using var form = new BraleTia.Form1();
            form.Show();
            Application.DoEvents();
            Assert.Equal(AppCore.ProgramName, form.Text);
            Assert.True(form.Visible);
            Assert.NotEmpty(FendaTor.Cam.Tools.ToolLibraryService.Load().Tools);
            form.Close();
        });
    }

    [Fact]
    public void UnhandledExceptionIsWrittenToCrashLog()
    {
        string appData = TestSupport.UseTemporaryAppData();
        Assert.Equal(appData, AppCore.AppDataFolder);

        GlobalExceptionLogger.HandleUnhandledException(new InvalidOperationException("boom for the log"), isTerminating: true);

        string log = Assert.Single(Directory.GetFiles(Path.Combine(appData, "Logs"), "FendaTor_Crash_*.log"));
        string text = File.ReadAllText(log);
        Assert.Contains("boom for the log", text);
        Assert.Contains("Process terminating: True", text);
    }
}
