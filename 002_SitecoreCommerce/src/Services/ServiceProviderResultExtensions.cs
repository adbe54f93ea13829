/*
 * Passes the system messages of one service result on to another.
 */
namespace Sitecore.Commerce.Services
{
    public static class ServiceProviderResultExtensions
    {
        public static void CopySystemMessagesFrom(this ServiceProviderResult result, ServiceProviderResult source)
        {
            foreach (var message in source.SystemMessages)
            {
                result.SystemMessages.Add(message);
            }
        }
    }
}
