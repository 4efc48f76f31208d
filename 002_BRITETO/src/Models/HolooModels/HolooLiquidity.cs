/*
 * Holds one bank or cash-box liquidity record as a MemoryPack-serializable model, with optional
 * account identifiers and balance, plus a helper that turns the kind into its Persian label for
 * display.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooLiquidity
    {
        public required string Id { get; set; }
        public HolooLiquidityKind Kind { get; set; }
        public string? Name { get; set; }
        public string? AccountNumber { get; set; }
        public string? ShebaNumber { get; set; }
        public string? CardNumber { get; set; }
        public double? Balance { get; set; }
        public bool IsActive { get; set; }

        public string GetKindInPersian()
        {
            // Any kind other than Bank or Cash, including an undefined enum value, yields an empty
            // string.
            return Kind switch
            {
                HolooLiquidityKind.Bank => "بانک",
                HolooLiquidityKind.Cash => "صندوق",
                _ => ""
            };
        }
    }
}
