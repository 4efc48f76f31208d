/*
 * Records one customer receipt split by payment method (cash, POS, credit) plus discount, as a
 * MemoryPack-serializable model.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooReceipt
    {
        /// <summary>
        /// Id is a long and not required, so it stays zero when unset, unlike the required string
        /// Id of the profit and liquidity models.
        /// </summary>
        public long Id { get; set; }

        public DateTime? Date { get; set; }

        public string? CustomerName { get; set; }

        public double? TotalAmount { get; set; }

        public double? CashAmount { get; set; }

        public double? PosAmount { get; set; }

        public double? CreditAmount { get; set; }

        public double? Discount { get; set; }

        public string? AccountNumber { get; set; }

        public string? Description { get; set; }
    }
}
