/*
 * Starts the Windows Forms app by sending UI-thread and other unhandled exceptions to
 * GlobalExceptionLogger, applying the shared setup, then running the main form.
 */
namespace FendaTor;

using FendaTor.ErrorHandling;

internal static class Program
{
    [STAThread]
    static void Main()
    {
        Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
        // CatchException sends UI-thread exceptions to the ThreadException handler below. It must
        // be set before any window is created.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        Application.ThreadException += (_, eventArgs) =>
        {
            GlobalExceptionLogger.HandleUiThreadException(eventArgs.Exception);
        };
        AppDomain.CurrentDomain.UnhandledException += (_, eventArgs) =>
        {
            GlobalExceptionLogger.HandleUnhandledException(
                eventArgs.ExceptionObject,
                eventArgs.IsTerminating
            );
        };
        ApplicationConfiguration.Initialize();

        Application.Run(new BraleTia.Form1());
    }
}
