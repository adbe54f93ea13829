/*
 * An empty base class that groups all loyalty program results under one type.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  public class LoyaltyProgramResult :  ServiceProviderResult
  {
  }
}
