/*
 * Stored, MemoryPack-serializable command record with a database-generated Id, an owner and an
 * optional company. GetSection spreads commands across a number of sections by Id.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRITETO.Models.CommandModels;

[MemoryPackable]
public partial class Command : ISharedCommandProperties, IUpdateData
{
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	public long Id { get; set; }
	public DateTime CreatedAt { get; set; }
	public DateTime ReceivedAt { get; set; }

	public int OwnerId { get; set; }
	public int? CompanyId { get; set; }

	[MaxLength(1024)]
	public string? ClientData { get; set; }
	public CommandType Type { get; set; }

	[MaxLength(100)]
	public string? Name { get; set; }

	[MaxLength(102400)]
	public byte[]? Content { get; set; }

	/// <summary>
	/// With Id 10 and count 4 the section is 2. The remainder is always smaller than count, so the
	/// int cast cannot overflow, and count 0 throws DivideByZeroException.
	/// </summary>
	public int GetSection(int count) => (int)(Id % count);
}
