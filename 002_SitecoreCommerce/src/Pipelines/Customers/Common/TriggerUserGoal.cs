/*
 * User goal trigger with no members of its own; it behaves as TriggerUserPageEvent.
 */
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public class TriggerUserGoal : TriggerUserPageEvent
    {
    }
}
