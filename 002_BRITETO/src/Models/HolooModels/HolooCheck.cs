/*
 * MemoryPack-serializable record of one check: its identifiers, amount, issue, due, cleared and
 * bounced dates, parties and bank details. Its two methods turn the Direction and Status enums
 * into Persian display labels.
 */
using System;
using MemoryPack;

namespace BRITETO.Models.HolooModels;

[MemoryPackable]
public partial class HolooCheck
{
    public int Id { get; set; }
    public string? Number { get; set; }
    public string? Serial { get; set; }
    public string? SayadNumber { get; set; }
    public HolooCheckDirection Direction { get; set; }
    public HolooCheckStatus Status { get; set; }
    public double? Amount { get; set; }
    public DateTime? IssueDate { get; set; }
    public DateTime? DueDate { get; set; }
    public DateTime? ClearedDate { get; set; }
    public DateTime? BouncedDate { get; set; }
    public string? BankName { get; set; }
    public string? AccountNumber { get; set; }
    public string? CustomerName { get; set; }
    public string? DestinationName { get; set; }
    public string? Description { get; set; }

    /// <summary>
    /// Incoming and Outgoing get Persian labels; any other Direction value, such as an integer cast
    /// to the enum, returns an empty string instead of throwing.
    /// </summary>
    public string GetDirectionInPersian()
    {
        return Direction switch
        {
            HolooCheckDirection.Incoming => "دریافتی",
            HolooCheckDirection.Outgoing => "پرداختی",
            _ => ""
        };
    }

    /// <summary>
    /// Each of the six listed Status values gets a Persian label; any other value returns an empty
    /// string.
    /// </summary>
    public string GetStatusInPersian()
    {
        return Status switch
        {
            HolooCheckStatus.Open => "نزد صندوق",
            HolooCheckStatus.InCollection => "در جریان وصول",
            HolooCheckStatus.Cleared => "وصول شده",
            HolooCheckStatus.Endorsed => "خرج شده",
            HolooCheckStatus.Bounced => "برگشتی",
            HolooCheckStatus.Voided => "ابطال شده",
            _ => ""
        };
    }
}
