/*
 * Generic versions of the loyalty provider's calls cover programs, program status, joining, cards
 * and card transactions. Each method forwards to RunPipeline under the same pipeline name as the
 * matching instance method. Unlike the payment and pricing wrappers, the request type argument
 * given to RunPipeline is the base request class rather than the caller's type parameter. The
 * pipeline therefore receives the request typed as, for example, GetLoyaltyProgramsRequest, and
 * only the result keeps the caller's subclass.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms.Generics
{
  using Entities.LoyaltyPrograms;

  /// <summary>
  /// These are extension methods, so they become visible on LoyaltyProgramServiceProvider once this
  /// Generics namespace is imported.
  /// </summary>
  public static class GenericLoyaltyProgramServiceProviderExtensions
  {
    /// <summary>
    /// Call this with both type arguments, for example GetLoyaltyPrograms&lt;MyProgramsRequest,
    /// MyProgramsResult&gt;(request); without them, the provider's instance method is chosen
    /// instead.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetLoyaltyProgramsResult GetLoyaltyPrograms<TGetLoyaltyProgramsRequest, TGetLoyaltyProgramsResult>(
      this LoyaltyProgramServiceProvider serviceProvider, TGetLoyaltyProgramsRequest request)
      where TGetLoyaltyProgramsRequest : GetLoyaltyProgramsRequest
      where TGetLoyaltyProgramsResult : GetLoyaltyProgramsResult, new()
    {
      // A subclass request converts implicitly to the base type named here, so any object that
      // passes the constraint is accepted.
      return serviceProvider.RunPipeline<GetLoyaltyProgramsRequest, TGetLoyaltyProgramsResult>(
        "commerce.loyaltyPrograms.getLoyaltyPrograms", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetLoyaltyProgramResult GetLoyaltyProgram<TGetLoyaltyProgramRequest, TGetLoyaltyProgramResult>(
      this LoyaltyProgramServiceProvider serviceProvider, TGetLoyaltyProgramRequest request)
      where TGetLoyaltyProgramRequest : GetLoyaltyProgramRequest
      where TGetLoyaltyProgramResult : GetLoyaltyProgramResult, new()
    {
      // Only the result type parameter flows into RunPipeline, and the new() constraint requires
      // it to have a public parameterless constructor.
      return serviceProvider.RunPipeline<GetLoyaltyProgramRequest, TGetLoyaltyProgramResult>(
        "commerce.loyaltyPrograms.getLoyaltyProgram", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetLoyaltyProgramStatusResult GetLoyaltyProgramStatus<TGetLoyaltyProgramStatusRequest,
      TGetLoyaltyProgramStatusResult>(
      this LoyaltyProgramServiceProvider serviceProvider, TGetLoyaltyProgramStatusRequest request)
      where TGetLoyaltyProgramStatusRequest : GetLoyaltyProgramStatusRequest
      where TGetLoyaltyProgramStatusResult : GetLoyaltyProgramStatusResult, new()
    {
      // The status request may carry null ProgramIds, and nothing here checks that value before
      // forwarding it.
      return serviceProvider.RunPipeline<GetLoyaltyProgramStatusRequest, TGetLoyaltyProgramStatusResult>(
        "commerce.loyaltyPrograms.getLoyaltyProgramStatus", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TJoinLoyaltyProgramResult JoinLoyaltyProgram<TJoinLoyaltyProgramRequest, TJoinLoyaltyProgramResult>(
      this LoyaltyProgramServiceProvider serviceProvider, TJoinLoyaltyProgramRequest request)
      where TJoinLoyaltyProgramRequest : JoinLoyaltyProgramRequest
      where TJoinLoyaltyProgramResult : JoinLoyaltyProgramResult, new()
    {
      // A join request may carry a null program id, since its constructor checks only the user and
      // the shop.
      return serviceProvider.RunPipeline<JoinLoyaltyProgramRequest, TJoinLoyaltyProgramResult>(
        "commerce.loyaltyPrograms.joinLoyaltyProgram", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetLoyaltyCardsResult GetLoyaltyCards<TGetLoyaltyCardsRequest, TGetLoyaltyCardsResult>(
      this LoyaltyProgramServiceProvider serviceProvider, TGetLoyaltyCardsRequest request)
      where TGetLoyaltyCardsRequest : GetLoyaltyCardsRequest
      where TGetLoyaltyCardsResult : GetLoyaltyCardsResult, new()
    {
      // The cards request may carry a null card id, and it is forwarded typed as
      // GetLoyaltyCardsRequest.
      return serviceProvider.RunPipeline<GetLoyaltyCardsRequest, TGetLoyaltyCardsResult>(
        "commerce.loyaltyPrograms.getLoyaltyCards", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetLoyaltyCardTransactionsResult GetLoyaltyCardTransactions<TGetLoyaltyCardTransactionsRequest, TGetLoyaltyCardTransactionsResult>(
      this LoyaltyProgramServiceProvider serviceProvider, TGetLoyaltyCardTransactionsRequest request)
      where TGetLoyaltyCardTransactionsRequest : GetLoyaltyCardTransactionsRequest
      where TGetLoyaltyCardTransactionsResult : GetLoyaltyCardTransactionsResult, new()
    {
      // The transactions request's constructor checks only that the card is non-null, and nothing
      // here inspects the card further.
      return serviceProvider.RunPipeline<GetLoyaltyCardTransactionsRequest, TGetLoyaltyCardTransactionsResult>(
        "commerce.loyaltyPrograms.getLoyaltyCardTransactions", request);
    }
  }
}
