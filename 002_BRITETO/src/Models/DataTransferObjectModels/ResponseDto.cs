/*
 * MemoryPack-serializable response envelope that bundles a response, command, company, device and
 * owner list, any of which may be left null.
 */
using MemoryPack;
using BRITETO.Models.CommandModels;
using BRITETO.Models.CompanyModels;
using BRITETO.Models.DeviceModels;
using BRITETO.Models.OwnerModels;
using BRITETO.Models.ResponseModels;
using System.Collections.Generic;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class ResponseDto
{
	public Response? Response { get; set; }
	public Command? Command { get; set; }
	public Company? Company { get; set; }
	public Device? Device { get; set; }
	public IEnumerable<Owner>? Owners { get; set; }
}
