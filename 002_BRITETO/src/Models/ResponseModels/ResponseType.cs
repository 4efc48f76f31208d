namespace BRITETO.Models.ResponseModels;

/// <summary>
/// Each Holoo query type has a matching Change type for reports of additions, edits and removals.
/// </summary>
public enum ResponseType
{
    Text,
    Image,
    Video,
    File,
    HolooProduct,
    HolooProductCategory,
    HolooProductChange,
    HolooCustomer,
    HolooCustomerChange,
    HolooDocument,
    HolooDocumentChange,
    HolooInvoice,
    HolooInvoiceChange,
    HolooAccountGroup,
    HolooAccountChange,
    HolooReceipt,
    HolooWarehouseTransfer,
    HolooWarehouseTransferChange,
    DeviceApp,
    DeviceFileEntry,
    DeviceRunningApp
}
