using MemoryPack;

namespace BRITETO.Models.ResponseModels.Parameters;

// The packed parameter is the response's Content.
public partial class DeviceAppResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class DeviceFileEntryResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class DeviceRunningAppResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooAccountChangeParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooAccountGroupResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooDocumentChangeParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooDocumentResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooInvoiceChangeParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooInvoiceResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooProductCategoryResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooProductChangeParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooProductResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooReceiptResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooWarehouseTransferChangeParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooWarehouseTransferResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class ImageResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class TextResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class VideoResponseParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
