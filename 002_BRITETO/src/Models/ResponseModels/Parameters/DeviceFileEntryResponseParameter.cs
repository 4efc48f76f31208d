/*
 * Carries device file entries as a MemoryPack response with an optional description; its constant
 * and GetResponseType both report DeviceFileEntry.
 */
using MemoryPack;
using BRITETO.Models.DeviceModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters;

[MemoryPackable]
public partial class DeviceFileEntryResponseParameter : IResponseParameter
{
    [JsonIgnore]
    public const ResponseType Type = ResponseType.DeviceFileEntry;

    public List<DeviceFileEntry> Items { get; set; } = [];
    public string? Description { get; set; }

    public ResponseType GetResponseType() => ResponseType.DeviceFileEntry;

    /// <summary>
    /// Performs no checks: an empty list or null description passes.
    /// </summary>
    public bool Verify() => true;
}
