namespace Sitecore.Commerce.CustomModels.Models
{
    using System;
    using XConnect.Schema;

    /// <summary>
    /// Represents an authentication token.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class AuthenticationToken : Entity
    {
        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        /// <value>
        /// The token.
        /// </value>
        public string Token { get; set; }
    }
}
