/*
 * MemoryPack-serializable response carrying a list of device apps and an optional description,
 * tagged with the DeviceApp response type.
 */
using MemoryPack;
using BRITETO.Models.DeviceModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters;

[MemoryPackable]
public partial class DeviceAppResponseParameter : IResponseParameter
{
    [JsonIgnore]
    public const ResponseType Type = ResponseType.DeviceApp;

    public List<DeviceApp> Items { get; set; } = [];
    public string? Description { get; set; }

    public ResponseType GetResponseType() => ResponseType.DeviceApp;

    /// <summary>
    /// Accepts any content, even an empty list.
    /// </summary>
    public bool Verify() => true;
}
