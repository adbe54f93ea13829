/*
 * Thrown by ValidateDomain when a new user's name carries a domain other than the users' domain.
 */
namespace Sitecore.Commerce.Pipelines.Customers.CreateUser
{
    using System;

    [Serializable]
    public class InvalidDomainException : Exception
    {
        public InvalidDomainException(string message) : base(message)
        {
        }
    }
}
