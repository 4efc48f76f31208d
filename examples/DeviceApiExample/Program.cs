// The client library's device API against the device backend. DEVICE_API_HOST points it at the
// local stand-in (stubs/Server), which knows no device and refuses each call with InvalidDevice.
using BRITETO.Api;
using BRITETO.Api.DeviceApi;
using BRITETO.Models.ApiModels;
using BRITETO.Models.ChangeModels;
using BRITETO.Models.CommandModels;
using BRITETO.Models.CommandModels.Parameters;

const int deviceId = 7;
const string key = "AAAABBBBCCCCDDDD";
const string hwid = "example-hwid";

ApiHelpers.OnFault += (logUrl, ex) => Console.WriteLine($"fault at {logUrl}: {ex.Message}");

// GET: the device with its owners.
var device = await DeviceApi.Device.Call(deviceId, key, hwid, Includes.Owner);
Print("GET  device", device);

// POST: change an owner's link to this device; the change goes as JSON.
var change = new ClientOwnerDeviceChange { Type = OwnerDeviceChangeType.Subscription, Value = 1 };
var owner = await DeviceApi.DeviceOwnerChangeOwnerDevice.Call(deviceId, key, hwid, 3, change);
Print("POST owner change", owner);

// A file-list command's parameter, packed as a command carries it: Limit must be 1 to 5000.
var parameter = new FileListCommandParameter { Path = "/var/log", Limit = 10000 };
var valid = CommandParameterValidator.Validate(CommandType.FileList, parameter.GetContent());
Console.WriteLine($"FileList {{Path={parameter.Path}, Limit={parameter.Limit}}} valid: {valid}");

static void Print<T>(string what, ApiOutput<T> output) =>
    Console.WriteLine($"{what}: IsSuccessful={output.IsSuccessful} IsErrorSuccessful={output.IsErrorSuccessful} ErrorCode={output.ErrorCode?.ToString() ?? "null"}");
