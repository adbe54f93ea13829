/*
 * The result of joining a program, carrying the loyalty card that a pipeline step sets.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using Entities.LoyaltyPrograms;

  public class JoinLoyaltyProgramResult : LoyaltyProgramResult
  {
    public LoyaltyCard LoyaltyCard { get; set; }
  }
}
