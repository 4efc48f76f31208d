using MemoryPack;

namespace BRITETO.Models.CommandModels.Parameters;

// The packed parameter is the command's Content, which CommandParameterValidator reads back.
public partial class AppCatalogCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class FileFetchCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class FileListCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class FileSearchCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooAccountCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooAccountGroupCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooBackupAuditCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooCheckCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooCustomerCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooDocumentCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooLiquidityCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooProcessCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooProductCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooProfitCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooReceiptCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class HolooWarehouseTransferCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
public partial class RunningAppsCommandParameter { public byte[] GetContent() => MemoryPackSerializer.Serialize(this); }
