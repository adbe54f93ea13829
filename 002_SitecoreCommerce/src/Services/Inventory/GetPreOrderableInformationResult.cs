namespace Sitecore.Commerce.Services.Inventory
{
    /// <summary>
    /// Defines the GetPreOrderableInformationResult.
    /// </summary>
    public class GetPreOrderableInformationResult : OrderableInformationResultBase
    {
        /// <summary>Initializes a new instance of the <see cref="GetPreOrderableInformationResult"/> class.</summary>
        public GetPreOrderableInformationResult()
            : base()
        {
        }
    }
}
