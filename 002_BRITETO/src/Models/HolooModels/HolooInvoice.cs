/*
 * Holds one invoice: header values, totals, the split of payment across credit, cash, check and
 * card, and its line items. MemoryPack serializes it, and its source generator needs the class to
 * be partial.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooInvoice
    {
        /// <summary>
        /// Id is required, so an object initializer that leaves it out will not compile.
        /// </summary>
        public required string Id { get; set; }
        public InvoiceType Type { get; set; }
        public int? Code { get; set; }
        public DateTime? DateTime { get; set; }
        public string? CustomerName { get; set; }
        public string? Description { get; set; }
        public int? DocumentCode { get; set; }
        public float? TotalQuantity { get; set; }
        public float? TotalAmount { get; set; }
        public float? TotalDiscount { get; set; }
        public float? TotalTax { get; set; }
        public float? TotalFee { get; set; }
        public float? CreditAmount { get; set; }
        public float? CashAmount { get; set; }
        public float? CheckAmount { get; set; }
        public float? CardAmount { get; set; }
        /// <summary>
        /// Starts as an empty list, so items can be added to a newly built invoice without a null
        /// check.
        /// </summary>
        public List<HolooInvoiceLineItem> LineItems { get; set; } = new();
    }
}
