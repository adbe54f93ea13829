/*
 * Records a loyalty program sign-up. Initialize takes the LoyaltyCard from the pipeline's
 * JoinLoyaltyProgramResult and copies its external id, customer id, shop and card number.
 * Serialize stores these values, exchanges the customer id for a GDPRUtility key or clears it, and
 * adds the cleaned card. Deserialize reads the same keys back.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using Entities.LoyaltyPrograms;
    using Pipelines;
    using Services.LoyaltyPrograms;
    using Sitecore.Commerce.Data;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines the AnalyticsData that represents a loyalty program joined goal.
    /// </summary>
    public class LoyaltyProgramJoinedGoalAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the ExternalId.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the customer's Id.
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the customer's Id Facet key.
        /// </summary>
        public System.Guid CustomerIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the shop's name.
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the loyalty card number.
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets the LoyaltyCard.
        /// </summary>
        public LoyaltyCard LoyaltyCard { get; set; }

        /// <summary>
        /// Initializes the analytics data from the context of the JoinLoyaltyCard pipeline.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            // GetLoyaltyCardFromArgs asserts on any other result type, so these copies only run
            // after a JoinLoyaltyProgramResult.
            this.LoyaltyCard = this.GetLoyaltyCardFromArgs();
            this.ExternalId = this.LoyaltyCard.ExternalId;
            this.CustomerId = this.LoyaltyCard.CustomerId;
            this.ShopName = this.LoyaltyCard.ShopName;
            this.CardNumber = this.LoyaltyCard.CardNumber;
        }

        /// <summary>
        /// Serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            customValues.Add("ExternalId", this.ExternalId);
            customValues.Add("ShopName", this.ShopName);
            customValues.Add("CardNumber", this.CardNumber);
            // The card is replaced by its ToBaseType result before sensitive data is moved or
            // removed, so the stored entity is the cleaned one.
            this.LoyaltyCard = this.LoyaltyCard.ToBaseType<LoyaltyCard>();
            if (!this.IsAnonymousUser)
            {
                using (var gdprUtility = new Utils.GDPRUtility())
                {
                    this.LoyaltyCard.MoveSensitiveDataToContactFacet(gdprUtility);
                    // For a known visitor, the Guid key returned for the customer id is what the
                    // event keeps, under CustomerIdFacet.
                    this.CustomerIdFacet = gdprUtility.AddGDPRString(this.CustomerId);
                    this.CustomerId = string.Empty;
                    customValues.Add("CustomerIdFacet", this.CustomerIdFacet);
                    // Submit is called while the utility is still open, inside the using block.
                    gdprUtility.Submit();
                }
            }
            else
            {
                this.LoyaltyCard.RemoveSensitiveData();
                this.CustomerId = string.Empty;
            }

            // The customer id is written under the key UserId, and Deserialize reads CustomerId
            // back from that same key. By this point it is an empty string on both branches.
            customValues.Add("UserId", this.CustomerId);
            this.AddEntityToEventDictionary(this.LoyaltyCard, customValues, "LoyaltyCard");
        }

        /// <summary>
        /// De-serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            // The key must match the UserId name used in Serialize, not CustomerId.
            this.CustomerId = this.GetMandatoryCustomValueAsObject<string>("UserId", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.CardNumber = this.GetMandatoryCustomValueAsObject<string>("CardNumber", customValues);
            this.LoyaltyCard = this.GetOptionalCustomValueAsObject<LoyaltyCard>("LoyaltyCard", customValues);

            base.Deserialize(customValues);
        }

        /// <summary>
        /// Gets the loyalty card from result of the pipeline.
        /// </summary>
        /// <returns>The loyalty card.</returns>
        protected virtual LoyaltyCard GetLoyaltyCardFromArgs()
        {
            if (this.ServicePipelineArgs.Result is JoinLoyaltyProgramResult)
            {
                return ((JoinLoyaltyProgramResult)(this.ServicePipelineArgs.Result)).LoyaltyCard;
            }

            // Assert.IsTrue(false) fails for every other result type, so the null return is
            // reached only if the assertion does not throw.
            Assert.IsTrue(false, "An unsupported Loyal Program request has been passed in TriggerLoyaltyProgramJoinedGoal.");
            return null;
        }
    }
}
