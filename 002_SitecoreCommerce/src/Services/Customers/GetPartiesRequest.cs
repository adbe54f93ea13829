/*
 * Names only the customer whose parties the getParties pipeline returns in a GetPartiesResult.
 */
using Sitecore.Commerce.Entities;

namespace Sitecore.Commerce.Services.Customers
{
  public class GetPartiesRequest : CustomerRequestWithCustomer
  {
    public GetPartiesRequest(Entities.Customers.CommerceCustomer commerceCustomer) : base(commerceCustomer)
    {
    }
  }
}
