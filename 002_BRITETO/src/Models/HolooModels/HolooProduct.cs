/*
 * Holds one product's stock, pricing and category data as a MemoryPack-serializable partial class
 * whose only required value is Id.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooProduct
    {
        public required string Id { get; set; }
        public string? Code { get; set; }
        public string? Name { get; set; }
        public string? Category { get; set; }
        public string? SubCategory { get; set; }
        /// <summary>
        /// Quantity, prices and rate are nullable floats, so an unset value stays null instead of
        /// reading as zero.
        /// </summary>
        public float? Quantity { get; set; }
        public float? AveragePurchasePrice { get; set; }
        public float? LastPurchasePrice { get; set; }
        public float? RetailPrice { get; set; }
        public float? DiscountRate { get; set; }
        public string? Description { get; set; }
        public DateTime? LastSellPriceChange { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
