/*
 * Serializable row with an id, an optional date, old and new product codes, a product name and a
 * warehouse name. Its strings start null.
 */
using System;
using MemoryPack;
using BRITETO.Models.UpdateModels;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooWarehouseTransfer
    {
        public int Id { get; set; }
        public DateTime? Date { get; set; }
        public string OldProductCode { get; set; }
        public string NewProductCode { get; set; }
        public string ProductName { get; set; }
        public string WarehouseName { get; set; }
    }
}
