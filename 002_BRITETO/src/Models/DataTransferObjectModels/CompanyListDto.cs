using MemoryPack;
using BRITETO.Models.CompanyModels;

namespace BRITETO.Models.DataTransferObjectModels;

/// <summary>
/// One page of the Owner's companies, with the cursor of the next page
/// and the total count.
/// </summary>
[MemoryPackable]
public partial class CompanyListDto {
    /// <summary>
    /// Packed like OwnerSessionDto: keep member order, and Items stays null until assigned.
    /// </summary>
    public IEnumerable<Company> Items { get; set; } = null!;
    public int? NextCursor { get; set; }
    public int TotalCount { get; set; }
}
