/*
 * Serializable entity that carries a single token string alongside the inherited property bag.
 */
using System;

namespace Sitecore.Commerce.Entities
{
    [Serializable]
    public class AuthenticationToken : Entity
    {
        public string Token { get; set; }
    }
}
