namespace Sitecore.Commerce.Services.Customers
{
    /// <summary>Defines the result for a customer party payment info request.</summary>
    public class CustomerPaymentInfoResult : ServiceProviderResult
    {
    }
}
