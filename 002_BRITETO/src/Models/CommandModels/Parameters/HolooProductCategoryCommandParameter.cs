using MemoryPack;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر فرمان فهرست گروه های کالای هلوو
/// </summary>
[MemoryPackable]
public partial class HolooProductCategoryCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooProductCategory;

    /// <summary>
    /// کد گروه اصلی؛ خالی برای فهرست گروه های اصلی
    /// </summary>
    public string? MainGroupCode { get; set; }

    public CommandType GetCommandType() => CommandType.HolooProductCategory;

    public byte[] GetContent() => MemoryPackSerializer.Serialize(this);

    public bool Verify() => true;
}
