/*
 * MemoryPack-serializable owner record that pairs an Id and a key with a Telegram id.
 */
using MemoryPack;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class ExternalOwnerDto
{
	public int Id { get; set; }

	public string Key { get; set; }
	public long TelegramId { get; set; }
}
