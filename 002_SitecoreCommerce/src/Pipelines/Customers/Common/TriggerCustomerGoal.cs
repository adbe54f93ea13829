/*
 * Customer goal trigger with no members of its own; it behaves as TriggerCustomerPageEvent.
 */
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public class TriggerCustomerGoal : TriggerCustomerPageEvent
    {
    }
}
