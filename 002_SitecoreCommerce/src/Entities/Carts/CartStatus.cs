/*
 * The status names a cart takes.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    public static class CartStatus
    {
        public const string InProcess = "InProcess";
    }
}
