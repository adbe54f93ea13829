/*
 * A result that holds one loyalty program, null until a pipeline step sets it.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using Entities.LoyaltyPrograms;

  public class GetLoyaltyProgramResult : LoyaltyProgramResult
  {
    public LoyaltyProgram LoyaltyProgram { get; set; }
  }
}
