namespace BRITETO.Models.UpdateModels;

/// <summary>
/// Attachment events run through started, progress, then ended, cancelled or disconnected.
/// </summary>
public enum UpdateType
{
    /// <summary>
    /// Refresh is 0, the default value.
    /// </summary>
    Refresh,

    OwnerChanged,
    DeviceChanged,
    CompanyChanged,

    Owner,
    Device,
    DeviceLastActiveChanged,
    Company,

    Command,
    Response,

    AttachmentUploadStarted,
    AttachmentUploadProgress,
    AttachmentUploadEnded,
    AttachmentUploadCancelled,
    AttachmentUploadDisconnected
}
