/*
 * Wraps two installer server calls: Check sends the license key and hardware id and returns device
 * data, and Install sends a device id, key and hardware id and returns an id.
 */
using BRITETO.Api;
using BRITETO.Models.DataTransferObjectModels;
using BRITETO.Models.InstallerModels.Device;

namespace INS.Api;

public static class InstallerApi
{
    // check
    public class Check
    {
        private const string LogUrl = $"/installer/device/check/";

        public static async Task<ApiOutput<DeviceInstallerDto>> Call(string licenseKey, string hwid, CancellationToken cancelToken = default)
        {
            // The interpolated {1} renders as v1, and LogUrl is a fixed path that holds neither
            // the key nor the hwid.
            return await ApiHelpers.GetAsync<DeviceInstallerDto>($"https://server.example/p/installer/v{1}/device/check/{licenseKey}/{hwid}", LogUrl, 5000, cancelToken);
        }
    }

    // install
    public class Install
    {
        private const string LogUrl = $"/installer/device/install/";

        public static async Task<ApiOutput<IntIdDto>> Call(int deviceId, string key, string hwid, CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<IntIdDto>($"https://server.example/p/installer/v{1}/device/install/{deviceId}/{key}/{hwid}", LogUrl, 5000, cancelToken);
        }
    }
}
