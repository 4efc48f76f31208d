/*
 * Carries a discovery request's ID, its database sources (empty by default) and optional error
 * text.
 */
namespace BRITETO.Models.DeviceModels;

public sealed class HolooDatabaseDiscoveryResult {
    public string RequestId { get; set; } = string.Empty;
    public List<HolooDatabaseSourceDto> Sources { get; set; } = [];
    public string? Error { get; set; }
}
