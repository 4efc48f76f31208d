using MemoryPack;
using BRITETO.Models.CommandModels;
using BRITETO.Models.CompanyModels;
using BRITETO.Models.DeviceModels;
using BRITETO.Models.OwnerModels;
using BRITETO.Models.ResponseModels;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class CommandDto
{
    /// <summary>
    /// Members pack in declaration order; the others hold what the request's Includes asked for.
    /// </summary>
    public Command Command { get; set; } = null!;
    public Owner? Owner { get; set; }
    public Company? Company { get; set; }
    public Device? Device { get; set; }
    public IEnumerable<Response>? Responses { get; set; }
}
