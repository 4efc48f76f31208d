using MemoryPack;
using BRITETO.Models.UpdateModels;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRITETO.Models.ResponseModels;

/// <summary>
/// A device's reply, attached to a command, a company or an owner.
/// </summary>
[MemoryPackable]
public partial class Response : ISharedResponseProperties, IUpdateData
{
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	public long Id { get; set; }
	public DateTime CreatedAt { get; set; }
	public DateTime ReceivedAt { get; set; }

	public int DeviceId { get; set; }
	public long? CommandId { get; set; }
	public int? CompanyId { get; set; }
	public int? OwnerId { get; set; }

	public ResponseType Type { get; set; }

	[MaxLength(100)]
	public string Name { get; set; } = string.Empty;

	[MaxLength(102400)]
	public byte[]? Content { get; set; }

	public string? AttachmentName { get; set; }
	public long Len { get; set; }
	public AttachmentStatus AttachmentStatus { get; set; }

	public int GetSection(int count) => (int)(Id % count);
}
