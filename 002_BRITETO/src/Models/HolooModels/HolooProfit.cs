/*
 * Carries profit figures for one invoice as a MemoryPack-serializable model; every figure is
 * nullable, so a missing value stays distinct from zero.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooProfit
    {
        /// <summary>
        /// Id is required and must be set in the object initializer; InvoiceCode is separate and
        /// may be null.
        /// </summary>
        public required string Id { get; set; }

        public int? InvoiceCode { get; set; }

        public DateTime? Date { get; set; }

        public string? CustomerName { get; set; }

        public string? OperatorName { get; set; }

        public double? TotalSales { get; set; }

        public double? TotalCost { get; set; }

        public double? TotalDiscount { get; set; }

        public double? GrossProfit { get; set; }

        public double? MarginPercent { get; set; }
    }
}
