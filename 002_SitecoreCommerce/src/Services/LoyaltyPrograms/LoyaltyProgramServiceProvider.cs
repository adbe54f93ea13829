/*
 * Instance entry points for loyalty calls. Each virtual method passes its request to RunPipeline
 * under a fixed loyalty pipeline name and returns the matching result type. The names match those
 * in the generic extensions, so both routes run one pipeline per operation, and a rename must be
 * made in both places.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  public class LoyaltyProgramServiceProvider : ServiceProvider
  {
    /// <summary>
    /// The methods are virtual, so a subclass can redirect or wrap any single call.
    /// </summary>
    public virtual GetLoyaltyProgramsResult GetLoyaltyPrograms(GetLoyaltyProgramsRequest request)
    {
      return this.RunPipeline<GetLoyaltyProgramsRequest, GetLoyaltyProgramsResult>("commerce.loyaltyPrograms.getLoyaltyPrograms", request);
    }
    public virtual GetLoyaltyProgramResult GetLoyaltyProgram(GetLoyaltyProgramRequest request)
    {
      return this.RunPipeline<GetLoyaltyProgramRequest, GetLoyaltyProgramResult>("commerce.loyaltyPrograms.getLoyaltyProgram", request);
    }

    /// <summary>
    /// The status request's ProgramIds may be null, and it is passed on unchanged for the pipeline
    /// to handle.
    /// </summary>
    public virtual GetLoyaltyProgramStatusResult GetLoyaltyProgramStatus(GetLoyaltyProgramStatusRequest request)
    {
      return this.RunPipeline<GetLoyaltyProgramStatusRequest, GetLoyaltyProgramStatusResult>("commerce.loyaltyPrograms.getLoyaltyProgramStatus", request);
    }

    /// <summary>
    /// Joining runs its own pipeline, and the card comes back in
    /// JoinLoyaltyProgramResult.LoyaltyCard.
    /// </summary>
    public virtual JoinLoyaltyProgramResult JoinLoyaltyProgram(JoinLoyaltyProgramRequest request)
    {
      return this.RunPipeline<JoinLoyaltyProgramRequest, JoinLoyaltyProgramResult>("commerce.loyaltyPrograms.joinLoyaltyProgram", request);
    }

    public virtual GetLoyaltyCardsResult GetLoyaltyCards(GetLoyaltyCardsRequest request)
    {
        return this.RunPipeline<GetLoyaltyCardsRequest, GetLoyaltyCardsResult>("commerce.loyaltyPrograms.getLoyaltyCards", request);
    }

    /// <summary>
    /// The transactions come back in GetLoyaltyCardTransactionsResult.LoyaltyCardTransactions,
    /// which stays null if no step assigns it.
    /// </summary>
    public virtual GetLoyaltyCardTransactionsResult GetLoyaltyCardTransactions(GetLoyaltyCardTransactionsRequest request)
    {
        return this.RunPipeline<GetLoyaltyCardTransactionsRequest, GetLoyaltyCardTransactionsResult>("commerce.loyaltyPrograms.getLoyaltyCardTransactions", request);
    }
  }
}
