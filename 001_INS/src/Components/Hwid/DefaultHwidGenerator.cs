/*
 * Builds a device identifier from the processor id and motherboard serial, then returns it encoded
 * by Encryption.EncodeHardwareId.
 */
using DeviceId;
using DeviceId.Windows;
using BRITETO.Components;

namespace INS.Components.Hwid;

public class DefaultHwidGenerator : IHwidGenerator
{
    public string Generate()
    {
        var deviceId = new DeviceIdBuilder()
            .OnWindows(w => w
                .AddProcessorId()
                .AddMotherboardSerialNumber())
            .ToString();

        return Encryption.EncodeHardwareId(deviceId);
    }
}
