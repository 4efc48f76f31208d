/*
 * Describes a client release and checks that its id, installer size and digest are well formed.
 */
namespace BRITETO;

public sealed class ClientRelease
{
    public long ReleaseId { get; set; }

    public long Size { get; set; }
    public string Sha256 { get; set; } = "";

    public bool IsValid()
    {
        const long maxInstallerBytes = 256L * 1024 * 1024;
        // Needs exactly 64 lowercase hex characters; a null or uppercase digest fails.
        return ReleaseId > 0
            && Size > 0
            && Size <= maxInstallerBytes
            && Sha256?.Length == 64
            && Sha256.All(character => character is >= '0' and <= '9' or >= 'a' and <= 'f');
    }
}
