namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;
    using Sitecore.Commerce.Entities;

    #endregion

    /// <summary>Defines the result for adding parties to a commerce customer.</summary>
    public class AddPartiesResult : CustomerResult
    {
        /// <summary>Gets or sets the parties.</summary>
        /// <value>The collection of parties the customer has access to.</value>
        public IReadOnlyCollection<Party> Parties { get; set; }
    }
}
