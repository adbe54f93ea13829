/*
 * An empty base class that groups all loyalty program requests under one type.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  public class LoyaltyProgramRequest :  ServiceProviderRequest
  {
  }
}
