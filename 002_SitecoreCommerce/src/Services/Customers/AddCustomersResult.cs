namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;

    #endregion

    /// <summary>Defines the add customers result.</summary>
    public class AddCustomersResult : UserResult
    {
        /// <summary>Gets or sets the customer ids.</summary>
        /// <value>The customer ids.</value>
        public IReadOnlyCollection<string> CustomerIds { get; set; }
    }
}
