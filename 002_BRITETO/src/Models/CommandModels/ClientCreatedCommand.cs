/*
 * Carries a client-submitted command with a name, binary content and client data. Validate checks
 * the size limits, and SentAt is left out of database mapping.
 */
using BRITETO.Api;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRITETO.Models.CommandModels;

public class ClientCreatedCommand : ISharedCommandProperties, IClientCommandProperties
{
	public string? ClientData { get; set; }
	public DateTime CreatedAt { get; set; }

	[NotMapped]
	public DateTime SentAt { get; set; }
	public CommandType Type { get; set; }

	[MaxLength(100)]
	public string? Name { get; set; }

	[MaxLength(102400)]
	public byte[]? Content { get; set; }
	/// <summary>
	/// Null fields compare false and pass, so a 102401-byte Content, 101-character Name or
	/// 1025-character ClientData yields ContentTooLarge.
	/// </summary>
	public ErrorCode? Validate() => (Content?.Length > 102400 || Name?.Length > 100 || ClientData?.Length > 1024)
			? ErrorCode.ContentTooLarge
			: null;
}
