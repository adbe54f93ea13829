/*
 * Generic counterparts of the payment provider's methods let callers pass request and result
 * subclasses for options, methods, payment prices and the hosted payment page. Each method
 * forwards the request under the same pipeline name as the matching instance method, and it
 * returns the result typed as the caller's class. Because the provider has instance methods with
 * the same names, a call such as provider.GetPaymentOptions(request) with no type arguments binds
 * to the instance method. The extension is reached only when explicit type arguments are given.
 */
namespace Sitecore.Commerce.Services.Payments.Generics
{
  public static class GenericPaymentServiceProviderExtensions
  {
    /// <summary>
    /// Both type arguments must be written out, because the result type appears only in the return
    /// type and cannot be inferred.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetPaymentOptionsResult GetPaymentOptions<TGetPaymentOptionsRequest, TGetPaymentOptionsResult>(
      this PaymentServiceProvider paymentProvider, TGetPaymentOptionsRequest request)
      where TGetPaymentOptionsRequest : GetPaymentOptionsRequest
      where TGetPaymentOptionsResult : GetPaymentOptionsResult, new()
    {
      // The new() constraint means only result classes with a public parameterless constructor can
      // be used here.
      return paymentProvider.RunPipeline<TGetPaymentOptionsRequest, TGetPaymentOptionsResult>(
        "commerce.payments.getPaymentOptions", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetPaymentMethodsResult GetPaymentMethods<TGetPaymentMethodsRequest, TGetPaymentMethodsResult>(
      this PaymentServiceProvider paymentProvider, TGetPaymentMethodsRequest request)
      where TGetPaymentMethodsRequest : GetPaymentMethodsRequest 
      where TGetPaymentMethodsResult : GetPaymentMethodsResult, new()
    {
      // The request is passed on typed as the caller's subclass, so any fields a subclass adds
      // reach the pipeline.
      return paymentProvider.RunPipeline<TGetPaymentMethodsRequest, TGetPaymentMethodsResult>(
        "commerce.payments.getPaymentMethods", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetPricesForPaymentsResult GetPricesForPayments<TGetPricesForPaymentsRequest, TGetPricesForPaymentsResult>(
      this PaymentServiceProvider paymentProvider, TGetPricesForPaymentsRequest request)
      where TGetPricesForPaymentsRequest : GetPricesForPaymentsRequest
      where TGetPricesForPaymentsResult : GetPricesForPaymentsResult, new()
    {
      // This runs the same pipeline as PaymentServiceProvider.GetPricesForPayments, and only the
      // static type of the result differs.
      return paymentProvider.RunPipeline<TGetPricesForPaymentsRequest, TGetPricesForPaymentsResult>(
        "commerce.payments.getPricesForPayments", request);
    }

    /// <summary>
    /// A subclass of the hosted page request may add settings, and it still runs under the same
    /// pipeline name as the non-generic call.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetPaymentServiceUrlResult GetPaymentServiceUrl<TGetPaymentServiceUrlRequest, TGetPaymentServiceUrlResult>(
    this PaymentServiceProvider paymentProvider, TGetPaymentServiceUrlRequest request)
      where TGetPaymentServiceUrlRequest : GetPaymentServiceUrlRequest
      where TGetPaymentServiceUrlResult : GetPaymentServiceUrlResult, new()
    {
      return paymentProvider.RunPipeline<TGetPaymentServiceUrlRequest, TGetPaymentServiceUrlResult>(
        "commerce.payments.getPaymentServiceUrl", request);
    }

    /// <summary>
    /// The result type parameter here lacks the Result suffix used elsewhere, but it is still
    /// constrained to GetPaymentServiceActionResultResult.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetPaymentServiceActionResult GetPaymentServiceActionResult<TGetPaymentServiceActionResultRequest, TGetPaymentServiceActionResult>(
    this PaymentServiceProvider paymentProvider, TGetPaymentServiceActionResultRequest request)
      where TGetPaymentServiceActionResultRequest : GetPaymentServiceActionResultRequest
      where TGetPaymentServiceActionResult : GetPaymentServiceActionResultResult, new()
    {
      // The pipeline name matches PaymentServiceProvider.GetPaymentServiceActionResult exactly, so
      // both calls must be renamed together.
      return paymentProvider.RunPipeline<TGetPaymentServiceActionResultRequest, TGetPaymentServiceActionResult>(
        "commerce.payments.getPaymentServiceActionResult", request);
    }
  }
}
