/*
 * Holds an attachment upload's lease, SHA-256 text and length; both strings default to empty.
 */
namespace BRITETO.Models.DataTransferObjectModels;

public class AttachmentUploadDto {
    public string Lease { get; set; } = "";
    public string Sha256 { get; set; } = "";
    public long Length { get; set; }
}
