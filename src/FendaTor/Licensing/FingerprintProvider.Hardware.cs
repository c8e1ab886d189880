using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;

namespace FendaTor.Licensing;

/// <summary>
/// The machine identifiers behind the fingerprint. Windows answers through WMI; elsewhere (Mono on
/// Linux, where System.Management throws) they are read from the operating system's files. Missing
/// values give an empty string, so GetFingerprint never throws and returns the same hash every run.
/// </summary>
public static partial class FingerprintProvider
{
    // /proc/cpuinfo keys that describe the processor itself (x86 and ARM); clock speeds, bogomips
    // and microcode are left out because they change between runs or updates.
    private static readonly string[] CpuInfoKeys =
    {
        "vendor_id", "cpu family", "model", "model name", "stepping",
        "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision",
        "Hardware", "Serial"
    };

    // The board serial and product UUID are readable by root only; machine-id is the fallback.
    private static readonly string[] BaseBoardIdFiles =
    {
        "/sys/class/dmi/id/board_serial",
        "/sys/class/dmi/id/product_uuid",
        "/etc/machine-id",
        "/var/lib/dbus/machine-id"
    };

    private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

    private static string GetCpuId() =>
        IsWindows ? ReadWmi("Win32_Processor", "ProcessorId") : ReadCpuInfo();

    private static string GetBaseBoardId() =>
        IsWindows ? ReadWmi("Win32_BaseBoard", "SerialNumber") : ReadFirstFile(BaseBoardIdFiles);

    /// <summary>
    /// The first non-empty value of the property over the class's instances.
    /// </summary>
    private static string ReadWmi(string wmiClass, string property)
    {
        try
        {
            using var searcher = new ManagementObjectSearcher($"SELECT {property} FROM {wmiClass}");
            using var results = searcher.Get();
            foreach (ManagementBaseObject item in results)
            {
                string? value = item[property]?.ToString()?.Trim();
                if (!string.IsNullOrEmpty(value))
                    return value!;
            }
        }
        catch (Exception)
        {
            // WMI service unavailable or access denied: no identifier.
        }

        return string.Empty;
    }

    /// <summary>
    /// The first value of each identifying key, in CpuInfoKeys order, as "key=value;" pairs.
    /// </summary>
    private static string ReadCpuInfo()
    {
        string[] lines;
        try
        {
            lines = File.ReadAllLines("/proc/cpuinfo");
        }
        catch (Exception)
        {
            return string.Empty;
        }

        var values = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var line in lines)
        {
            int colon = line.IndexOf(':');
            if (colon < 0)
                continue;
            string key = line.Substring(0, colon).Trim();
            if (!values.ContainsKey(key))
                values[key] = line.Substring(colon + 1).Trim();
        }

        return string.Concat(CpuInfoKeys
            .Where(values.ContainsKey)
            .Select(key => key + "=" + values[key] + ";"));
    }

    private static string ReadFirstFile(IEnumerable<string> paths)
    {
        foreach (var path in paths)
        {
            try
            {
                string value = File.ReadAllText(path).Trim();
                if (value.Length > 0)
                    return value;
            }
            catch (Exception)
            {
                // Missing or not readable by this user: try the next source.
            }
        }

        return string.Empty;
    }
}
