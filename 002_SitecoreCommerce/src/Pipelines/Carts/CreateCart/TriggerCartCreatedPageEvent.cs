namespace Sitecore.Commerce.Pipelines.Carts.CreateCart
{
    using Sitecore.Commerce.Pipelines.Carts.Common;

    /// <summary>
    /// Defines a pipeline processor that triggers the adding of a cart analytics "page event" to the visit data.
    /// </summary>
    public class TriggerCartCreatedPageEvent : TriggerCartPageEvent
    {
    }
}
