namespace BRITETO.Api;

/// <summary>
/// Members have implicit values from zero, so inserting or reordering members changes the numbers
/// of every later code.
/// </summary>
public enum ErrorCode
{
    /// <summary>
    /// The first three carry GlobalError and are not tied to a device, company or owner.
    /// </summary>
    [GlobalError] InternalServerError,
    [GlobalError] Outdated,
    [GlobalError] IpBanned,

    InvalidDevice,
    DisabledDevice,
    ExpiredDevice,

    InvalidCompany,
    DisabledCompany,
    ExpiredCompany,

    InvalidOwner,
    DisabledOwner,
    ExpiredOwner,

    InvalidCommand,

    InvalidResponse,

    InvalidOwnerDevice,

    InvalidCompanyOwner,

    HigherTierRequired,

    FileTooLarge,

    ContentTooLarge,
    UploadNotAllowed,
    DownloadNotAllowed,

    InvalidParameter,
    FileError,
    FoundNoOne,

    LicenseNotExists,
    LicenseAndHWIDMismatch,
    /// <summary>
    /// The installer's name for Outdated; last, so that it shifts no implicit value.
    /// </summary>
    UpdateRequired = Outdated
}
