// Stand-in for the DeviceId.Windows package (its Windows components for DeviceIdBuilder), which
// NuGet doesn't serve. Only the members the installer's DefaultHwidGenerator calls: OnWindows,
// AddProcessorId and AddMotherboardSerialNumber. On Windows the values are read through WMI
// (System.Management); on other systems OnWindows adds nothing.
using System;
using System.Management;
using System.Runtime.Versioning;

namespace DeviceId.Windows;

public static class WindowsDeviceIdBuilderExtensions
{
    /// <summary>Runs <paramref name="windowsBuilder"/> only when the process runs on Windows.</summary>
    public static DeviceIdBuilder OnWindows(this DeviceIdBuilder builder, Action<WindowsDeviceIdBuilder> windowsBuilder)
    {
        if (OperatingSystem.IsWindows())
            windowsBuilder(new WindowsDeviceIdBuilder(builder));
        return builder;
    }
}

/// <summary>Adds Windows components to the wrapped <see cref="DeviceIdBuilder"/>; only OnWindows hands one out, on Windows.</summary>
#pragma warning disable CA1416
public class WindowsDeviceIdBuilder(DeviceIdBuilder builder)
{
    public WindowsDeviceIdBuilder AddProcessorId()
    {
        builder.AddComponent("ProcessorId", new WmiComponent("Win32_Processor", "ProcessorId"));
        return this;
    }

    public WindowsDeviceIdBuilder AddMotherboardSerialNumber()
    {
        builder.AddComponent("MotherboardSerialNumber", new WmiComponent("Win32_BaseBoard", "SerialNumber"));
        return this;
    }
}

#pragma warning restore CA1416

/// <summary>The values of one property over all instances of a WMI class, joined with commas.</summary>
[SupportedOSPlatform("windows")]
internal class WmiComponent(string className, string propertyName) : IDeviceIdComponent
{
    public string GetValue()
    {
        using var searcher = new ManagementObjectSearcher($"SELECT {propertyName} FROM {className}");
        var values = new System.Collections.Generic.List<string>();
        foreach (var item in searcher.Get())
        {
            using (item)
            {
                if (item[propertyName]?.ToString() is { Length: > 0 } value)
                    values.Add(value.Trim());
            }
        }
        return string.Join(",", values);
    }
}
