/*
 * Non-generic entry points for payment calls. Each virtual method passes its request to
 * RunPipeline under a fixed payment pipeline name and returns the typed result. The generic
 * extensions use the same five pipeline names, so both routes run the same pipeline, and a rename
 * must be made in both places.
 */
namespace Sitecore.Commerce.Services.Payments
{
  public class PaymentServiceProvider : ServiceProvider
  {
    /// <summary>
    /// The method is virtual, so a subclass can replace or wrap this single call without changing
    /// the pipeline configuration.
    /// </summary>
    public virtual GetPaymentOptionsResult GetPaymentOptions(GetPaymentOptionsRequest request)
    {
      return this.RunPipeline<GetPaymentOptionsRequest, GetPaymentOptionsResult>("commerce.payments.getPaymentOptions", request);
    }
    
    public virtual GetPaymentMethodsResult GetPaymentMethods(GetPaymentMethodsRequest request)
    {
      return this.RunPipeline<GetPaymentMethodsRequest, GetPaymentMethodsResult>("commerce.payments.getPaymentMethods", request);
    }
    
    public virtual GetPricesForPaymentsResult GetPricesForPayments(GetPricesForPaymentsRequest request)
    {
      return this.RunPipeline<GetPricesForPaymentsRequest, GetPricesForPaymentsResult>("commerce.payments.getPricesForPayments", request);
    }

    /// <summary>
    /// The hosted page request carries its address and display settings into the pipeline, and the
    /// page address comes back in GetPaymentServiceUrlResult.Url.
    /// </summary>
    public virtual GetPaymentServiceUrlResult GetPaymentServiceUrl(GetPaymentServiceUrlRequest request)
    {
      return this.RunPipeline<GetPaymentServiceUrlRequest, GetPaymentServiceUrlResult>("commerce.payments.getPaymentServiceUrl", request);
    }

    /// <summary>
    /// This call looks up the outcome of a hosted payment action, and the card token and
    /// authorization result come back as strings.
    /// </summary>
    public virtual GetPaymentServiceActionResultResult GetPaymentServiceActionResult(GetPaymentServiceActionResultRequest request)
    {
      return this.RunPipeline<GetPaymentServiceActionResultRequest, GetPaymentServiceActionResultResult>("commerce.payments.getPaymentServiceActionResult", request);
    }
  }
}
