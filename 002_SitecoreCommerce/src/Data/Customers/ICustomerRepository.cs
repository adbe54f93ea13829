using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Data.Customers
{
  /// <summary>
  /// A customer repository.
  /// </summary>
  public interface ICustomerRepository : IEntityRepository<CommerceCustomer>
  {
    /// <summary>
    /// Gets the given customer.
    /// </summary>
    /// <param name="name">The customer.</param>
    /// <returns></returns>
    CommerceCustomer Get(string name);

    /// <summary>
    /// Returns all customers.
    /// </summary>
    /// <returns>All customers.</returns>
    IEnumerable<CommerceCustomer> GetAll();

    /// <summary>
    /// Searches the specified source.
    /// </summary>
    /// <param name="searchCriteria">The search criteria.</param>
    /// <returns></returns>
    List<CommerceCustomer> Search(CustomerSearchCriteria searchCriteria);

    /// <summary>
    /// Adds the parties.
    /// </summary>
    /// <param name="customer">The customer.</param>
    /// <param name="parties">The parties to be added.</param>
    /// <returns></returns>
    List<Party> AddParties(CommerceCustomer customer, List<Party> parties);

    /// <summary>
    /// Gets the parties.
    /// </summary>
    /// <param name="customer">The customer to retrieve the parties for.</param>
    /// <returns>The list of parties.</returns>
    List<Party> GetParties(CommerceCustomer customer);

    /// <summary>
    /// Removes the parties.
    /// </summary>
    /// <param name="customer">The customer.</param>
    /// <param name="parties">The parties.</param>
    void RemoveParties(CommerceCustomer customer, List<Party> parties);

    /// <summary>
    /// Updates the parties.
    /// </summary>
    /// <param name="customer">The customer.</param>
    /// <param name="parties">The parties to be updated.</param>
    void UpdateParties(CommerceCustomer customer, List<Party> parties);

    /// <summary>
    /// Adds the customer parties.
    /// </summary>
    /// <param name="customer">The user.</param>
    /// <param name="customerParties">The customer parties.</param>
    /// <returns></returns>
    List<CustomerParty> AddCustomerParties(CommerceCustomer customer, List<CustomerParty> customerParties);

    /// <summary>
    /// Removes the customer parties.
    /// </summary>
    /// <param name="customer">The user.</param>
    /// <param name="customerParties">The customer parties.</param>
    void RemoveCustomerParties(CommerceCustomer customer, List<CustomerParty> customerParties);

    /// <summary>
    /// Updates the customer parties.
    /// </summary>
    /// <param name="customer">The user.</param>
    /// <param name="customerParties">The customer parties.</param>
    void UpdateCustomerParties(CommerceCustomer customer, List<CustomerParty> customerParties);

    /// <summary>
    /// Adds the customer payment information.
    /// </summary>
    /// <param name="customer">The user.</param>
    /// <param name="customerPaymentInfo">The customer payment information.</param>
    /// <returns></returns>
    List<CustomerPaymentInfo> AddCustomerPaymentInfo(CommerceCustomer customer, List<CustomerPaymentInfo> customerPaymentInfo);

    /// <summary>
    /// Removes the customer payment information.
    /// </summary>
    /// <param name="customer">The user.</param>
    /// <param name="customerPaymentInfo">The customer payment information.</param>
    void RemoveCustomerPaymentInfo(CommerceCustomer customer, List<CustomerPaymentInfo> customerPaymentInfo);

    /// <summary>
    /// Updates the customer payment information.
    /// </summary>
    /// <param name="customer">The user.</param>
    /// <param name="customerPaymentInfo">The customer payment information.</param>
    void UpdateCustomerPaymentInfo(CommerceCustomer customer, List<CustomerPaymentInfo> customerPaymentInfo);
  }
}
