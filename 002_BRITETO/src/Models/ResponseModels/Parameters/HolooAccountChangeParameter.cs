/*
 * MemoryPack response reporting changes to HolooAccount records: a ChangeType plus two lists, one
 * of PassiveChangeObject entries and one of PassiveChangeObjectDouble entries, both starting
 * empty.
 */
using MemoryPack;
using BRITETO.Models.HolooModels;
using BRITETO.Models.PassiveModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters;

[MemoryPackable]
public partial class HolooAccountChangeParameter : IChangeResponseParameter<HolooAccount>, IResponseParameter
{
    [JsonIgnore]
    public const ResponseType Type = ResponseType.HolooAccountChange;

    public ChangeType ChangeType { get; set; }

    public List<PassiveChangeObject<HolooAccount>> Single { get; set; } = [];
    public List<PassiveChangeObjectDouble<HolooAccount>> Double { get; set; } = [];

    public ResponseType GetResponseType() => ResponseType.HolooAccountChange;

    /// <summary>
    /// Performs no validation; any ChangeType and any list contents pass.
    /// </summary>
    public bool Verify() => true;
}
