namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;

    #endregion

    /// <summary>Defines the remove users result.</summary>
    public class RemoveUsersResult : CustomerResult
    {
        /// <summary>Gets or sets the user ids.</summary>
        /// <value>The user ids.</value>
        public IReadOnlyCollection<string> UserIds { get; set; }
    }
}
