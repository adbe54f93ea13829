/*
 * Checks, before a user is created, that a domain written into the user name matches the domain
 * from the domain provider, and throws InvalidDomainException when it does not. Blank names and
 * names without a backslash pass unchecked.
 */
using System;
using Sitecore.Commerce.Providers;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Globalization;

namespace Sitecore.Commerce.Pipelines.Customers.CreateUser
{
    /// <summary>
    /// Executes checks on domains.
    /// </summary>
    public class ValidateDomain : PipelineProcessor<ServicePipelineArgs>
    {
        public ValidateDomain(IDomainProvider domainProvider)
        {
            Assert.ArgumentNotNull(domainProvider, nameof(domainProvider));
            this.DomainProvider = domainProvider;
        }

        /// <summary>
        /// Gets or sets the domain provider.
        /// </summary>
        /// <value>The domain provider.</value>
        public IDomainProvider DomainProvider { get; set; }

        /// <inheritdoc />
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            Assert.IsTrue(args.Request is CreateUserRequest, "args.Request is CreateUserRequest");
            var request = (CreateUserRequest)args.Request;

            if (!string.IsNullOrWhiteSpace(request.UserName))
            {
                // The prefix is everything before the first backslash; for a user name of
                // "Store\buyer" it is "Store", which matches a provider domain of "store" because
                // the comparison ignores case.
                var indexOf = request.UserName.IndexOf("\\", StringComparison.OrdinalIgnoreCase);
                if (indexOf >= 0)
                {
                    var domainPrefix = request.UserName.Substring(0, indexOf);
                    if (!domainPrefix.Equals(this.DomainProvider.GetUserDomain(), StringComparison.OrdinalIgnoreCase))
                    {
                        // Throwing, rather than adding a message, ends the whole pipeline call.
                        throw new InvalidDomainException(string.Format(CultureInfo.InvariantCulture, "Domains do not match.  Username={0}, DomainProvider={1}", domainPrefix, this.DomainProvider.GetUserDomain()));
                    }
                }
            }
        }
    }
}
