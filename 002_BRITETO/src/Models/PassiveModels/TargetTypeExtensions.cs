/*
 * Serializes a company-owner or owner-device subscription value with MemoryPack and pairs the
 * bytes with TargetType.Subscription. Both overloads produce the same tag, so the tag alone does
 * not show which subscription type the bytes hold.
 */
using MemoryPack;
using BRITETO.Models.RelationModels;

namespace BRITETO.Models.PassiveModels;


public static class TargetTypeExtensions
{
    public static (TargetType type, byte[] bytes) TargetToSubscription(this CompanyOwnerSubscriptions subscription) => new (TargetType.Subscription, MemoryPackSerializer.Serialize(subscription));
    public static (TargetType type, byte[] bytes) TargetToSubscription(this OwnerDeviceSubscriptions subscription) => new (TargetType.Subscription, MemoryPackSerializer.Serialize(subscription));

}
