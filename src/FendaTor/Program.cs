/*
 * Starts the Windows Forms app: it sets per-monitor DPI awareness, routes UI-thread and unhandled
 * domain exceptions to GlobalExceptionLogger, then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;
using FendaTor.ErrorHandling;

namespace FendaTor;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
        // CatchException makes UI-thread exceptions raise ThreadException instead of reaching the
        // domain-wide handler directly.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

        Application.ThreadException += static (_, eventArgs) =>
            GlobalExceptionLogger.HandleUiThreadException(eventArgs.Exception);

        AppDomain.CurrentDomain.UnhandledException += static (_, eventArgs) =>
            GlobalExceptionLogger.HandleUnhandledException(eventArgs.ExceptionObject, eventArgs.IsTerminating);

        ApplicationConfiguration.Initialize();
        Application.Run(new BraleTia.Form1());
    }
}
