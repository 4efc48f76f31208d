using System.Net.Http.Json;
using BRITETO.Models.ApiModels;
using BRITETO.Models.ChangeModels;
using BRITETO.Models.ResponseModels;
using BRITETO.Models.DataTransferObjectModels;

namespace BRITETO.Api.DeviceApi;

/// <summary>
/// Each nested class wraps one device endpoint. Every URL carries device id, key and hwid as path
/// segments, so these values reach the server in the request path.
/// </summary>
public static class DeviceApi
{
    // DEVICE_API_HOST points the calls at another server (the local stand-in); unset, the real host.
    private static string Host => Environment.GetEnvironmentVariable("DEVICE_API_HOST") ?? "https://backend.example";

    public class DeviceResponseAttachmentCheck
    {
        /// <summary>
        /// LogUrl is only a label passed to ApiHelpers for logging and is never part of the
        /// request.
        /// </summary>
        private const string LogUrl = "/device/response/attachment/check/";

        /// <summary>
        /// Checks the attachment state of a response; the request has no Includes segment, unlike
        /// the plain response fetch.
        /// </summary>
        public static async Task<ApiOutput<ResponseDto>> Call(int id, string key, string hwid, long responseId,
            CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<ResponseDto>(
                $"{Host}/p/device/V1/{id}/{key}/{hwid}/response/{responseId}/attachment/check", LogUrl,
                cancelToken: cancelToken);
        }
    }

    public class DeviceOwnerChangeOwnerDevice
    {
        private const string LogUrl = "/device/owner/change/ownerdevice/";

        public static async Task<ApiOutput<OwnerDto>> Call(int id, string key, string hwid, int oId,
            ClientOwnerDeviceChange ownerDeviceChange, CancellationToken cancelToken = default)
        {
            // oId selects the owner whose owner-device link is changed; the change body is sent as
            // JSON.
            var request = $"{Host}/p/device/V1/{id}/{key}/{hwid}/owner/{oId}/change/ownerdevice";
            // The content is disposed when Call returns, so PostAsync must finish using it before
            // then.
            using var content = JsonContent.Create(ownerDeviceChange);

            return await ApiHelpers.PostAsync<OwnerDto>(request, content, LogUrl, cancelToken: cancelToken);
        }
    }

    public class DeviceCompany
    {
        private const string LogUrl = "/device/company/";

        /// <summary>
        /// The include flags are sent as their integer value, so Owner | Device becomes segment
        /// "3".
        /// </summary>
        public static async Task<ApiOutput<CompanyDto>> Call(int deviceId, string key, string hwid, int companyId,
            Includes include, CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<CompanyDto>(
                $"{Host}/p/device/V1/{deviceId}/{key}/{hwid}/company/{companyId}/{(int)include}",
                LogUrl, cancelToken: cancelToken);
        }
    }

    public class DeviceOwner
    {
        private const string LogUrl = "/device/owner/";

        public static async Task<ApiOutput<OwnerDto>> Call(int deviceId, string key, string hwid, int ownerId,
            Includes include, CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<OwnerDto>(
                $"{Host}/p/device/V1/{deviceId}/{key}/{hwid}/owner/{ownerId}/{(int)include}", LogUrl,
                cancelToken: cancelToken);
        }
    }

    public class DeviceCommand
    {
        private const string LogUrl = "/device/command/";

        /// <summary>
        /// Command and response ids are long while device, owner and company ids are int; callers
        /// must keep those widths.
        /// </summary>
        public static async Task<ApiOutput<CommandDto>> Call(int deviceId, string key, string hwid, long commandId,
            Includes include, CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<CommandDto>(
                $"{Host}/p/device/V1/{deviceId}/{key}/{hwid}/command/{commandId}/{(int)include}",
                LogUrl, cancelToken: cancelToken);
        }
    }

    public class DeviceResponse
    {
        private const string LogUrl = "/device/response/";

        public static async Task<ApiOutput<ResponseDto>> Call(int deviceId, string key, string hwid, long responseId,
            Includes include, CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<ResponseDto>(
                $"{Host}/p/device/V1/{deviceId}/{key}/{hwid}/response/{responseId}/{(int)include}",
                LogUrl, cancelToken: cancelToken);
        }
    }

    /// <summary>
    /// Device, DeviceJust and DeviceWithErrors all return DeviceDto and differ only in the path
    /// after hwid.
    /// </summary>
    public class Device
    {
        private const string LogUrl = "/device/";

        public static async Task<ApiOutput<DeviceDto>> Call(int deviceId, string key, string hwid, Includes include,
            CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<DeviceDto>(
                $"{Host}/p/device/V1/{deviceId}/{key}/{hwid}/{(int)include}", LogUrl,
                cancelToken: cancelToken);
        }
    }

    public class DeviceJust
    {
        private const string LogUrl = "/device/just/";

        public static async Task<ApiOutput<DeviceDto>> Call(int deviceId, string key, string hwid, Includes include,
            CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<DeviceDto>(
                $"{Host}/p/device/V1/{deviceId}/{key}/{hwid}/just/{(int)include}", LogUrl,
                cancelToken: cancelToken);
        }
    }

    public class DeviceWithErrors
    {
        private const string LogUrl = "/device/with/errors/";

        public static async Task<ApiOutput<DeviceDto>> Call(int deviceId, string key, string hwid, Includes include,
            CancellationToken cancelToken = default)
        {
            return await ApiHelpers.GetAsync<DeviceDto>(
                $"{Host}/p/device/V1/{deviceId}/{key}/{hwid}/with/errors/{(int)include}", LogUrl,
                cancelToken: cancelToken);
        }
    }

    public class DeviceCommandAddResponse
    {
        private const string LogUrl = "/device/command/add/response/";

        /// <summary>
        /// Posts a created response for command cmdId and returns the new response id as LongIdDto.
        /// </summary>
        public static async Task<ApiOutput<LongIdDto>> Call(int id, string key, string hwid, long cmdId,
            ClientCreatedResponse response, CancellationToken cancelToken = default)
        {
            var request = $"{Host}/p/device/V1/{id}/{key}/{hwid}/command/{cmdId}/add/response";
            using var content = JsonContent.Create(response);

            return await ApiHelpers.PostAsync<LongIdDto>(request, content, LogUrl, cancelToken: cancelToken);
        }
    }

    public class DeviceCompanyAddResponse
    {
        private const string LogUrl = "/device/company/add/response/";

        /// <summary>
        /// Same body as the command variant, but the response is attached to company cId.
        /// </summary>
        public static async Task<ApiOutput<LongIdDto>> Call(int id, string key, string hwid, int cId,
            ClientCreatedResponse response, CancellationToken cancelToken = default)
        {
            var request = $"{Host}/p/device/V1/{id}/{key}/{hwid}/company/{cId}/add/response";
            using var content = JsonContent.Create(response);

            return await ApiHelpers.PostAsync<LongIdDto>(request, content, LogUrl, cancelToken: cancelToken);
        }
    }

    public class DeviceOwnerAddResponse
    {
        private const string LogUrl = "/device/owner/add/response/";

        public static async Task<ApiOutput<LongIdDto>> Call(int id, string key, string hwid, int oId,
            ClientCreatedResponse response, CancellationToken cancelToken = default)
        {
            var request = $"{Host}/p/device/V1/{id}/{key}/{hwid}/owner/{oId}/add/response";
            using var content = JsonContent.Create(response);

            return await ApiHelpers.PostAsync<LongIdDto>(request, content, LogUrl, cancelToken: cancelToken);
        }
    }
}
