namespace BRITETO.Models.RelationModels;

[Flags]
public enum CompanyOwnerSubscriptions
{
    /// <summary>
    /// None is 0, so it can only be tested with equality and never with HasFlag.
    /// </summary>
    None,
    /// <summary>
    /// Add, Edit and Remove take consecutive bits per entity: product 1, 2, 4; customer 8, 16, 32.
    /// </summary>
    HolooProductAdd = 1,
    HolooProductEdit = HolooProductAdd << 1,
    HolooProductRemove = HolooProductEdit << 1,

    HolooCustomerAdd = HolooProductRemove << 1,
    HolooCustomerEdit = HolooCustomerAdd << 1,
    HolooCustomerRemove = HolooCustomerEdit << 1,

    HolooDocumentAdd = HolooCustomerRemove << 1,
    HolooDocumentEdit = HolooDocumentAdd << 1,
    HolooDocumentRemove = HolooDocumentEdit << 1,

    HolooInvoiceAdd = HolooDocumentRemove << 1,
    HolooInvoiceEdit = HolooInvoiceAdd << 1,
    HolooInvoiceRemove = HolooInvoiceEdit << 1,

    /// <summary>
    /// The last bit is 4096, which an int enum holds with room to spare.
    /// </summary>
    AutomaticBackup = HolooInvoiceRemove << 1
}

[Flags]
public enum OwnerDeviceSubscriptions
{
    None,

    /// <summary>
    /// DeviceLastActiveChange is the only bit, with value 1.
    /// </summary>
    DeviceLastActiveChange = 1
}
