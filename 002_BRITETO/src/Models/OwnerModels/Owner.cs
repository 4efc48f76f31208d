/*
 * Owner entity with a database-generated key, a required name of at most 100 characters, an
 * enabled flag and a required expiry, serializable with MemoryPack.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;

namespace BRITETO.Models.OwnerModels;

[MemoryPackable]
public partial class Owner : IUpdateData
{
    [DisplayName("ایدی")]
    [Key]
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

    /// <summary>
    /// Remainder of Id by count: Id 7 with count 3 gives section 1. A count of zero throws
    /// DivideByZeroException.
    /// </summary>
    public int GetSection(int count) => Id % count;

    /// <summary>
    /// Uses a strict comparison, so an expiry exactly equal to now is not yet expired.
    /// </summary>
    public bool IsExpired(DateTime now) => Expiration < now;
}
