/*
 * Checks a command's serialized parameter bytes before the command is used. Validate returns early
 * on empty input. Otherwise Deserialize picks the MemoryPack parameter class that matches the
 * command type, and that object's own Verify rule decides. Command types with no parameter class,
 * and content that fails to deserialize, both come back as null and are accepted.
 */
using MemoryPack;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// درستی سنجی پارامتر فرمان ها
/// </summary>
public static class CommandParameterValidator
{
    /// <summary>
    /// درستی سنجی پارامتر یک فرمان؛ داده تهی یا نوع بدون پارامتر پذیرفته می شود
    /// </summary>
    public static bool Validate(CommandType type, byte[] content)
    {
        // Commands without parameters send no bytes, so null or empty content passes without being
        // deserialized.
        if (content == null || content.Length == 0)
        {
            return true;
        }

        // The declared command type, not the bytes, decides which parameter class the content is
        // read as.
        ICommandParameter? parameter = Deserialize(type, content);
        if (parameter == null)
        {
            return true;
        }

        // Each parameter class applies its own limits. For example, a FileFetch parameter with an
        // absolute path and a MaxBytes of 200 MiB fails, because its ceiling is 100L << 20 bytes
        // (104857600).
        return parameter.Verify();
    }

    private static ICommandParameter? Deserialize(CommandType type, byte[] content)
    {
        try
        {
            // Each case should name the class whose GetCommandType returns that same type. Any
            // type not listed here, such as Shutdown or Restart, falls to the default null.
            return type switch
            {
                CommandType.HolooProduct => MemoryPackSerializer.Deserialize<HolooProductCommandParameter>(content),
                CommandType.HolooProductCategory => MemoryPackSerializer.Deserialize<HolooProductCategoryCommandParameter>(content),
                CommandType.HolooDocument => MemoryPackSerializer.Deserialize<HolooDocumentCommandParameter>(content),
                CommandType.HolooInvoice => MemoryPackSerializer.Deserialize<HolooInvoiceCommandParameter>(content),
                CommandType.HolooCustomer => MemoryPackSerializer.Deserialize<HolooCustomerCommandParameter>(content),
                CommandType.HolooAccount => MemoryPackSerializer.Deserialize<HolooAccountCommandParameter>(content),
                CommandType.HolooAccountGroup => MemoryPackSerializer.Deserialize<HolooAccountGroupCommandParameter>(content),
                CommandType.HolooCheck => MemoryPackSerializer.Deserialize<HolooCheckCommandParameter>(content),
                CommandType.HolooLiquidity => MemoryPackSerializer.Deserialize<HolooLiquidityCommandParameter>(content),
                CommandType.HolooProcess => MemoryPackSerializer.Deserialize<HolooProcessCommandParameter>(content),
                CommandType.HolooProfit => MemoryPackSerializer.Deserialize<HolooProfitCommandParameter>(content),
                CommandType.HolooReceipt => MemoryPackSerializer.Deserialize<HolooReceiptCommandParameter>(content),
                CommandType.HolooWarehouseTransfer => MemoryPackSerializer.Deserialize<HolooWarehouseTransferCommandParameter>(content),
                CommandType.HolooBackupAudit => MemoryPackSerializer.Deserialize<HolooBackupAuditCommandParameter>(content),
                CommandType.FileList => MemoryPackSerializer.Deserialize<FileListCommandParameter>(content),
                CommandType.FileFetch => MemoryPackSerializer.Deserialize<FileFetchCommandParameter>(content),
                CommandType.FileSearch => MemoryPackSerializer.Deserialize<FileSearchCommandParameter>(content),
                CommandType.AppCatalog => MemoryPackSerializer.Deserialize<AppCatalogCommandParameter>(content),
                CommandType.RunningApps => MemoryPackSerializer.Deserialize<RunningAppsCommandParameter>(content),
                _ => null
            };
        }
        catch
        {
            // Any exception thrown while deserializing is caught here and reported as null, which
            // Validate treats the same as a type without parameters.
            return null;
        }
    }
}
