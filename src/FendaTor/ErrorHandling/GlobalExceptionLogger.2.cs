/*
 * Handles exceptions that escape normal code. UI-thread exceptions get a crash log and a modal
 * error dialog, while app-domain exceptions are only logged. Both paths share
 * TryWriteExceptionLog, which writes a report file under the app data Logs folder and returns its
 * path, or an empty string on any failure. A static flag keeps the UI path from running twice at
 * once.
 */
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FendaTor.Core;

namespace FendaTor.ErrorHandling {
    internal static class GlobalExceptionLogger {
        /// <summary>
        /// 0 when idle and 1 while a UI exception is being handled; it is changed only through
        /// Interlocked.
        /// </summary>
        private static int _handlingUiException;

        public static void HandleUiThreadException(Exception exception) {
            if (exception == null) {
                return;
            }

            // Exchange sets the flag and returns its old value, so a nonzero result means a
            // handler is already running, for example one showing its dialog. The new exception is
            // dropped rather than stacking a second dialog.
            if (Interlocked.Exchange(ref _handlingUiException, 1) != 0) {
                return;
            }
            try {
                string logPath = TryWriteExceptionLog("WinForms UI thread", exception, isTerminating: false);
                string logMessage = string.IsNullOrEmpty(logPath)
                    ? "The diagnostic log could not be written."
                    : "A diagnostic log was saved to:\n" + logPath;

                MessageBox.Show($"FendaTor encountered an unexpected interface error.\n\n{exception.GetType().Name}: {exception.Message}\n\n{logMessage}",
                    "FendaTor error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } catch {
                // Never allow the diagnostic path to cascade into another unhandled exception.
            } finally {
                // Resetting in finally means later exceptions are handled again, even if logging
                // or the dialog threw.
                Interlocked.Exchange(ref _handlingUiException, 0);
            }
        }

        /// <summary>
        /// The log path is ignored and no dialog is shown; a null object is logged as a
        /// placeholder.
        /// </summary>
        public static void HandleUnhandledException(object exceptionObject, bool isTerminating) {
            TryWriteExceptionLog(".NET application domain", exceptionObject, isTerminating);
        }

        private static string TryWriteExceptionLog(string source, object? exceptionObject, bool isTerminating) {
            try {
                string logFolder = Path.Combine(AppCore.AppDataFolder, "Logs");
                Directory.CreateDirectory(logFolder);

                string timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
                // The millisecond timestamp plus a GUID gives each file a distinct name, so two
                // crashes in the same millisecond don't overwrite each other.
                string logPath = Path.Combine(logFolder, $"FendaTor_Crash_{timestamp}_{Guid.NewGuid():N}.log");

                StringBuilder report = new StringBuilder();
                report.AppendLine("FendaTor global exception report");
                report.AppendLine($"Timestamp: {DateTimeOffset.Now:O}");
                report.AppendLine($"Source: {source}");
                report.AppendLine($"Process terminating: {isTerminating}");
                report.AppendLine($"Application version: {GetApplicationVersion()}");
                report.AppendLine($"Framework: {Environment.Version}");
                report.AppendLine($"Operating system: {Environment.OSVersion}");
                report.AppendLine($"64-bit process: {Environment.Is64BitProcess}");
                report.AppendLine($"Managed thread ID: {Environment.CurrentManagedThreadId}");
                report.AppendLine();
                report.AppendLine("Exception details:");
                // Exception.ToString includes the type, message, stack trace and inner exceptions.
                report.AppendLine(exceptionObject?.ToString() ?? "<no exception object>");

                File.WriteAllText(logPath, report.ToString());
                return logPath;
            } catch {
                // Any failure, such as an uncreatable folder or a full disk, yields an empty
                // string, which the UI handler turns into its "could not be written" message.
                return string.Empty;
            }
        }

        private static string GetApplicationVersion() {
            // Either the entry assembly or its version may be null; "unknown" is used in that
            // case.
            return Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "unknown";
        }
    }
}
