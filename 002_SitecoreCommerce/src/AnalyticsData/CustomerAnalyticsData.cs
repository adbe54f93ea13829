/*
 * Records a customer account event from a request that carries a CommerceCustomer, keeping the
 * shop names, the customer name and the customer itself. Serialize writes the shop names, an empty
 * Name, the customer entity and, for signed-in users, a NameFacet Guid from the GDPR utility. It
 * then lets the base account class add its own values to the same dictionary. Deserialize reads
 * the same keys before calling the base.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System;
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Commerce.Extensions;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services;
    using Sitecore.Commerce.Services.Customers;
    using Sitecore.Commerce.Utils;
    using Sitecore.Diagnostics;

    /// <summary>Event data for the initially initialized event. These are extracted from the pipeline arguments.</summary>
    public class CustomerAnalyticsData : AccountAnalyticsData
    {
        /// <summary>Gets or sets the name of the customer.</summary>
        public string CustomerName { get; set; }

        /// <summary>Gets or sets the facet id of the customer name.</summary>
        public Guid CustomerNameFacet { get; set; }

        /// <summary>Gets or sets the shop name.</summary>
        public string ShopName { get; set; }

        public CommerceCustomer Customer { get; set; }

        /// <summary>Initializes the analytics data from a service pipeline arguments instance.</summary>
        /// <param name="args">The arguments.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            CommerceCustomer commerceUser = this.GetRequestFromArgs().CommerceCustomer;
            // Shops are joined with a pipe, so a customer in shops A and B gives ShopName "A|B",
            // and a customer with no shops gives an empty string.
            this.ShopName = string.Join("|", commerceUser.Shops);
            this.CustomerName = commerceUser.Name;
            this.Customer = commerceUser;
        }

        /// <summary>Creates an custom values dictionary from this instance members.</summary>
        /// <param name="customValues">The custom values dictionary to be created from this instance members.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            customValues.Add("ShopName", this.ShopName);
            // Customer is replaced with ToBaseType<CommerceCustomer>() before either branch, so
            // both the sensitive data steps and the stored entity use that result.
            this.Customer = this.Customer.ToBaseType<CommerceCustomer>();

            if (!IsAnonymousUser)
            {
                using (var gdpr = new GDPRUtility())
                {
                    this.Customer.MoveSensitiveDataToContactFacet(gdpr);
                    // The facet Guid comes from the CustomerName set in Initialize, which is
                    // blanked right after, so the raw name is not written under Name.
                    this.CustomerNameFacet = gdpr.AddGDPRString(this.CustomerName);
                    this.CustomerName = string.Empty;
                    customValues.Add("NameFacet", this.CustomerNameFacet);

                    gdpr.Submit();
                }
            }
            else
            {
                this.Customer.RemoveSensitiveData();
                this.CustomerName = string.Empty;
            }

            // Name is an empty string in both branches; only the NameFacet key, present for
            // signed-in users, stands in for the name.
            customValues.Add("Name", this.CustomerName);
            this.AddEntityToEventDictionary(this.Customer, customValues, "Customer");

            // The base serialization runs last and adds its values to the dictionary after this
            // class's keys.
            base.Serialize(customValues);
        }

        /// <summary>Initializes the instance members from deserialized custom values dictionary.</summary>
        /// <param name="customValues">The custom values dictionary used to initialize this instance members.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            // The Name read back is the empty string written by Serialize, not the customer's
            // original name.
            this.CustomerName = this.GetMandatoryCustomValueAsObject<string>("Name", customValues);
            this.Customer = this.GetOptionalCustomValueAsObject<CommerceCustomer>("Customer", customValues);

            base.Deserialize(customValues);
        }

        /// <summary>Gets request from arguments.</summary>
        /// <returns>The customer request.</returns>
        protected virtual CustomerRequestWithCustomer GetRequestFromArgs()
        {
            Assert.IsTrue(this.ServicePipelineArgs.Request is CustomerRequestWithCustomer, "this.ServicePipelineArgs.Request is CustomerRequestWithCustomer");

            return (CustomerRequestWithCustomer)this.ServicePipelineArgs.Request;
        }
    }
}
