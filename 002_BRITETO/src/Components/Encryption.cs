using System.Security.Cryptography;
using System.Text;

namespace BRITETO.Components;

public static class Encryption
{
    /// <summary>
    /// The SHA-256 of the hardware id as 64 lowercase hex digits, so the raw id never leaves the
    /// machine and the result fits a URL path segment.
    /// </summary>
    public static string EncodeHardwareId(string hardwareId)
        => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(hardwareId)));
}
