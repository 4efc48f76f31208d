namespace BRITETO.Models.ResponseModels;

public enum AttachmentStatus
{
    /// <summary>
    /// NoAttachment is 0, the default for a response that has no attachment.
    /// </summary>
    NoAttachment,
    Pending,
    Uploading,
    Cancelled,
    Ended
}
