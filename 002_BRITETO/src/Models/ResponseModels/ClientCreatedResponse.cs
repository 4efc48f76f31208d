using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRITETO.Models.ResponseModels;

/// <summary>
/// A response as the device creates and posts it (as JSON).
/// </summary>
public class ClientCreatedResponse : ISharedResponseProperties, IClientResponseProperties
{
	public DateTime CreatedAt { get; set; }

	[NotMapped]
	public DateTime SentAt { get; set; }
	public ResponseType Type { get; set; }

	[MaxLength(100)]
	public string Name { get; set; } = string.Empty;

	[MaxLength(102400)]
	public byte[]? Content { get; set; }
	public string? AttachmentName { get; set; }
	public long Len { get; set; }
}
