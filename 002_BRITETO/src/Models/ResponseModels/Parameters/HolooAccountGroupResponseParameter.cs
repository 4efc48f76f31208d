/*
 * Response carrying HolooAccount groups and an optional float CurrentStock, serializable by
 * MemoryPack and tagged HolooAccountGroup.
 */
using MemoryPack;
using BRITETO.Models.HolooModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters;

[MemoryPackable]
public partial class HolooAccountGroupResponseParameter : IResponseParameter
{
    [JsonIgnore]
    public const ResponseType Type = ResponseType.HolooAccountGroup;

    public List<HolooAccountGroup> Groups { get; set; } = [];
    /// <summary>
    /// Nullable, so an absent value stays distinct from a stock of zero.
    /// </summary>
    public float? CurrentStock { get; set; }

    public ResponseType GetResponseType() => ResponseType.HolooAccountGroup;

    public bool Verify() => true;
}
