/*
 * Packs one device together with its related owners, companies, commands, responses and
 * owner-device link rows into a single MemoryPack-serializable object. The class is partial
 * because MemoryPack's source generator adds the serialization code.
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
public partial class DeviceDto
{
    public Device Device { get; set; }
    public IEnumerable<Owner> Owners { get; set; }
    public IEnumerable<Company> Companies { get; set; }
    public IEnumerable<Command> Commands { get; set; }
    public IEnumerable<Response> Responses { get; set; }
    /// <summary>
    /// Link rows are carried next to Owners. Nothing here checks that the two collections agree.
    /// </summary>
    public IEnumerable<OwnerDevice> OwnerDevices { get; set; }
}
