namespace BRITETO.Models.ResponseModels;

public interface ISharedResponseProperties
{
    public ResponseType Type { get; set; } // Required: On Create/Update
    public string Name { get; set; } // Required: On Create/Update

    public byte[]? Content { get; set; } // Optional: Null by default 
    /// <summary>
    /// AttachmentName is null when the response has no attachment.
    /// </summary>
    public string? AttachmentName { get; set; } // Optional: Null by default

    /// <summary>
    /// Len must hold the attachment length once the upload has ended.
    /// </summary>
    public long Len { get; set; } // Required: On AttachmentEndedResponse
}
