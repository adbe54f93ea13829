/*
 * Base for service providers: RunPipeline fills in any shop, authentication token or currency code
 * a request lacks, wraps the request and a new result in pipeline arguments, runs the named
 * pipeline and returns the typed result. Defaults are resolved in a fixed order because the token
 * and the currency are both looked up for the request's shop.
 */
namespace Sitecore.Commerce.Services
{
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Providers;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Represents a ServiceProvider class.
  /// </summary>
  public abstract class ServiceProvider
  {
    private PipelineService pipelineService;

    /// <summary>
    /// Gets or sets the pipeline service.
    /// </summary>
    /// <value>
    /// The pipeline service.
    /// </value>
    public PipelineService PipelineService 
    {
      get
      {
        // Uses PipelineService.Default until a service is assigned; null assignments are rejected.
        return this.pipelineService ?? PipelineService.Default;
      }

      set
      {
        Assert.ArgumentNotNull(value, "value");
        this.pipelineService = value;
      }
    }
    
    /// <summary>
    /// Runs the pipeline.
    /// </summary>
    /// <typeparam name="TRequest">The type of the request.</typeparam>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    /// <param name="pipelineName">The pipeline name.</param>
    /// <param name="request">The request.</param>
    public virtual TResult RunPipeline<TRequest, TResult>(string pipelineName, TRequest request)
      where TRequest : ServiceProviderRequest
      where TResult : ServiceProviderResult, new()
    {
      // Runs before the token and currency lookups, which both take request.Shop; the request
      // itself must not be null.
      if (request.Shop == null)
      {
        var shopProvider = Sitecore.Configuration.Factory.CreateObject("shopProvider", true) as IShopProvider;
        // Asks the configured shop provider with a null name.
        request.Shop = shopProvider.GetShop(null);
      }

      if (request.AuthenticationToken == null)
      {
        var authenticationTokenProvider = Sitecore.Configuration.Factory.CreateObject("authenticationTokenProvider", true) as IAuthenticationTokenProvider;
        request.AuthenticationToken = authenticationTokenProvider.GetToken(request.Shop);
      }

      // Only a null code triggers the lookup; an empty string is kept as given.
      if (request.CurrencyCode == null)
      {
        var requestCurrencyProvider = Sitecore.Configuration.Factory.CreateObject("requestCurrencyCodeProvider", true) as IRequestCurrencyProvider;
        request.CurrencyCode = requestCurrencyProvider.GetCurrencyCode(request.Shop);
      }

      // Each call starts from a fresh TResult, which is why TResult needs a parameterless
      // constructor.
      var args = new ServicePipelineArgs(request, new TResult());

      this.PipelineService.RunPipeline(pipelineName, args);

      // Throws InvalidCastException if a processor replaced Result with an object of another type.
      return  (TResult)args.Result;  
    }
  }
}
