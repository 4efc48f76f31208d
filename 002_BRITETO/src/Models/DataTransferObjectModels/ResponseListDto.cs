using MemoryPack;
using BRITETO.Models.ResponseModels;

namespace BRITETO.Models.DataTransferObjectModels;

/// <summary>
/// یک صفحه از پاسخ ها
/// </summary>
[MemoryPackable]
public partial class ResponseListDto
{
    /// <summary>
    /// ردیف های این صفحه
    /// </summary>
    public required IEnumerable<Response> Items { get; set; }

    /// <summary>
    /// نشانگر صفحهٔ بعد؛ در پایان اطلاعات خالی است
    /// </summary>
    public int? NextCursor { get; set; }

    /// <summary>
    /// تعداد ردیف ها
    /// </summary>
    public int TotalCount { get; set; }
}
