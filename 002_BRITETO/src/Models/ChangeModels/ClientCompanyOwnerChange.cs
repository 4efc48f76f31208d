/*
 * Applies a change to a CompanyOwner, but only for the Subscription type; any other Type leaves
 * the owner untouched.
 */
using BRITETO.Models.RelationModels;
using System.Text.Json;

namespace BRITETO.Models.ChangeModels
{
    public class ClientCompanyOwnerChange
    {
        public CompanyOwnerChangeType Type { get; set; }
        public object Value { get; set; }
        public void Apply(CompanyOwner companyOwner)
        {
            if(Type == CompanyOwnerChangeType.Subscription)
            {
                // Value must be a boxed JsonElement holding an integer, or the cast throws.
                companyOwner.Subscriptions = (CompanyOwnerSubscriptions)((JsonElement)Value).GetInt32();
            }
        }
    }
}
