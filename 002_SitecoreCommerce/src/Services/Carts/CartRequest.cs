using System.Runtime.CompilerServices;

namespace Sitecore.Commerce.Services.Carts
{
    /// <summary>
    /// Defines a cart request.
    /// </summary>
    public abstract class CartRequest : ServiceProviderRequest
    {
    }
}
