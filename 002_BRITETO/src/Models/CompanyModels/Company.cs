/*
 * Stored, MemoryPack-serializable company record. Its display names and validation messages serve
 * forms, and its helpers pick a section by Id, check expiration and produce the tier text.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRITETO.Models.CompanyModels;

[MemoryPackable]
public partial class Company : IUpdateData
{
	[Key]
	[DisplayName("ایدی")]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	public int Id { get; set; }

	[MaxLength(100)]
	[Required(ErrorMessage = "نام نمیتواند خالی باشد")]
	[DisplayName("نام")]
	public string Name { get; set; } = string.Empty;

	[DisplayName("فعال است؟")]
	public bool IsEnabled { get; set; }

	[DisplayName("انقضا")]
	[Required(ErrorMessage = "انقضا نمیتواند خالی باشد")]
	public DateTime Expiration { get; set; }

	[DisplayName("شرکت دمو است؟")]
	public bool IsDemo { get; set; }

	[DisplayName("سطح شرکت")]
	public int Tier { get; set; } = 0;

	[DisplayName("دستگاه کنترل شرکت")]
	public int? ControlDeviceId { get; set; }

	[DisplayName("کانکشن استرینگ")]
	public string ConnectionString { get; set; } = "Server=[DATA_SOURCE];Database=Holoo1;Trusted_Connection=True;";

	/// <summary>
	/// Uses the same sectioning rule as Command: Id 7 with count 3 gives section 1, and count 0
	/// throws.
	/// </summary>
	public int GetSection(int count) => Id % count;
	/// <summary>
	/// The comparison is strict, so a company whose Expiration equals now is not yet expired.
	/// </summary>
	public bool IsExpired(DateTime now) => Expiration < now;
	/// <summary>
	/// The text depends only on IsDemo, and Tier is not consulted.
	/// </summary>
	public string TierToPersianText()
		=> IsDemo
		? $"طلایی (دمو)"
		: $"طلایی";
}
