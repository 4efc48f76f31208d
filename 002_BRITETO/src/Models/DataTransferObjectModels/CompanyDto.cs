using MemoryPack;
using BRITETO.Models.CommandModels;
using BRITETO.Models.CompanyModels;
using BRITETO.Models.DeviceModels;
using BRITETO.Models.OwnerModels;
using BRITETO.Models.RelationModels;
using BRITETO.Models.ResponseModels;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class CompanyDto
{
    /// <summary>
    /// Members pack in declaration order; the lists hold what the request's Includes asked for.
    /// </summary>
    public Company Company { get; set; } = null!;
    public IEnumerable<Owner>? Owners { get; set; }
    public IEnumerable<Device>? Devices { get; set; }
    public IEnumerable<Command>? Commands { get; set; }
    public IEnumerable<Response>? Responses { get; set; }
    public IEnumerable<CompanyOwner>? CompanyOwners { get; set; }
}
