/*
 * Serializable link between an owner and a company that carries its subscriptions.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;

namespace BRITETO.Models.RelationModels;

[MemoryPackable]
public partial class CompanyOwner : IUpdateData
{
    public int OwnerId { get; set; }
    public int CompanyId { get; set; }
    public CompanyOwnerSubscriptions Subscriptions { get; set; }
    /// <summary>
    /// % binds before &amp;: OwnerId 6, CompanyId 7, count 4 gives 6 &amp; 3 = 2.
    /// </summary>
    public int GetSection(int count) => OwnerId & CompanyId % count;
};
