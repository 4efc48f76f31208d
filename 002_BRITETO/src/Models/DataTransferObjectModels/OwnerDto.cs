/*
 * Packs one owner with related devices, companies, commands, responses and link rows, mirroring
 * DeviceDto from the owner side, as a partial MemoryPack-serializable class.
 */
using MemoryPack;
using BRITETO.Models.CommandModels;
using BRITETO.Models.CompanyModels;
using BRITETO.Models.DeviceModels;
using BRITETO.Models.OwnerModels;
using BRITETO.Models.RelationModels;
using BRITETO.Models.ResponseModels;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class OwnerDto
{
    public Owner Owner { get; set; }
    public IEnumerable<Device> Devices { get; set; }
    public IEnumerable<Company> Companies { get; set; }
    public IEnumerable<Command> Commands { get; set; }
    public IEnumerable<Response> Responses { get; set; }
    public IEnumerable<OwnerDevice> OwnerDevices { get; set; }
    /// <summary>
    /// Company-owner link rows, which DeviceDto does not carry.
    /// </summary>
    public IEnumerable<CompanyOwner> CompanyOwners { get; set; }
}
