namespace BRITETO.Models.CommandModels;

/// <summary>
/// Values come from member order and may be stored or sent as numbers, so new members belong at the
/// end.
/// </summary>
public enum CommandType
{
    Ping,
    Log,
    ScreenShot,
    ScreenVideo,
    Shutdown,
    Restart,
    HolooProduct,
    HolooProductCategory,
    HolooDocument,
    HolooInvoice,
    HolooCustomer,
    HolooAccount,
    HolooAccountGroup,
    HolooCheck,
    HolooLiquidity,
    HolooProcess,
    HolooProfit,
    HolooReceipt,
    HolooWarehouseTransfer,
    HolooBackupAudit,
    FileList,
    FileFetch,
    FileSearch,
    AppCatalog,
    RunningApps
}
