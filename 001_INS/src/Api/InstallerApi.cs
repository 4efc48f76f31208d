/*
 * Wraps the two installer server endpoints as GET requests. Check looks a device up by license key
 * and hardware id, and Install registers it by device id together with key and hwid. Both build
 * the URL from Host, pass ApiHelpers.GetAsync the fixed path constant and 5000, and return its
 * ApiOutput as is.
 */
using BRITETO.Api;
using BRITETO.Models.DataTransferObjectModels;
using BRITETO.Models.InstallerModels.Device;
using System.Threading;
using System.Threading.Tasks;

namespace INS.Api
{
    public static class InstallerApi
    {
        // INSTALLER_API_HOST points the calls at another server (the local stand-in); unset, the real host.
        private static string Host => Environment.GetEnvironmentVariable("INSTALLER_API_HOST") ?? "https://server.calrilix.example";

        public class Check
        {
            private const string LogUrl = "/installer/device/check/";

            public static async Task<ApiOutput<DeviceInstallerDto>> Call(string licenseKey, string hwid, CancellationToken cancelToken = default)
            {
                // Key and hwid are inserted into the URL path exactly as passed, with no encoding.
                return await ApiHelpers.GetAsync<DeviceInstallerDto>($"{Host}/p/installer/v2/device/check/{licenseKey}/{hwid}",
                            LogUrl, 5000, cancelToken);
            }
        }

        public class Install
        {
            private const string LogUrl = "/installer/device/install/";

            public static async Task<ApiOutput<IntIdDto>> Call(int deviceId, string key, string hwid, CancellationToken cancelToken = default)
            {
                return await ApiHelpers.GetAsync<IntIdDto>($"{Host}/p/installer/v2/device/install/{deviceId}/{key}/{hwid}",
                    LogUrl, 5000, cancelToken);
            }
        }
    }
}
