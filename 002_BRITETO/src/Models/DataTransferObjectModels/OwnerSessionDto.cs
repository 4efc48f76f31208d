using MemoryPack;
using BRITETO.Models.CompanyModels;
using BRITETO.Models.OwnerModels;

namespace BRITETO.Models.DataTransferObjectModels;

/// <summary>
/// The login response for an Owner: the session token, its expiry,
/// the Owner, the Owner's companies and the license summary.
/// </summary>
[MemoryPackable]
public partial class OwnerSessionDto {
    /// <summary>
    /// MemoryPack writes members in declaration order, so reordering or removing one breaks reading
    /// data packed earlier; add new members only at the end.
    /// </summary>
    public string Token { get; set; } = string.Empty;
    public DateTime ExpiresAt { get; set; }
    /// <summary>
    /// null! only quiets the compiler, so these stay null until assigned.
    /// </summary>
    public Owner Owner { get; set; } = null!;
    public IEnumerable<Company> Companies { get; set; } = null!;
    public LicenseDto License { get; set; } = null!;
}

/// <summary>
/// The Owner's license summary, returned inside OwnerSessionDto.
/// </summary>
[MemoryPackable]
public partial class LicenseDto {
    public int OwnerId { get; set; }
    public string OwnerName { get; set; } = string.Empty;
    public bool OwnerIsEnabled { get; set; }
    public DateTime OwnerExpiration { get; set; }
    public int Tier { get; set; }
    public bool IsDemo { get; set; }
    public int CompanyCount { get; set; }
    public int DeviceCount { get; set; }
    public int OnlineDeviceCount { get; set; }
    public DateTime ExpiresAt { get; set; }
    public string Status { get; set; } = string.Empty;
    public int DaysRemaining { get; set; }
}
