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
    HolooCustomer
}
