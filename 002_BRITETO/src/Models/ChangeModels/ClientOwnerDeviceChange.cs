/*
 * Applies a change to an OwnerDevice, but only for the Subscription type; any other Type leaves
 * the device untouched.
 */
using System.Text.Json;
using BRITETO.Models.RelationModels;

namespace BRITETO.Models.ChangeModels
{
    public class ClientOwnerDeviceChange
    {
        public OwnerDeviceChangeType Type { get; set; }
        public object Value { get; set; }
        public void Apply(OwnerDevice ownerDevice)
        {
            if (Type == Models.ChangeModels.OwnerDeviceChangeType.Subscription)
            {
                // Value must be a boxed JsonElement holding an integer, or the cast throws.
                ownerDevice.Subscriptions = (OwnerDeviceSubscriptions)((JsonElement)Value).GetInt32();
            }
        }
    }
}
