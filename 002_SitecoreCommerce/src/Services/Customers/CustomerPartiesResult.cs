namespace Sitecore.Commerce.Services.Customers
{
    #region

    using Sitecore.Commerce.Entities.Customers;

    #endregion

    /// <summary>Defines the result for adding and updating customer parties.</summary>
    public class CustomerPartiesResult : ServiceProviderResult
    {
    }
}
