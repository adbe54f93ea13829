/*
 * Exposes each customer, user, party, payment-info and password operation as a virtual method.
 * Each method passes its typed request to RunPipeline under a fixed pipeline name and returns the
 * typed result it gets back. The methods share no state and impose no order among themselves, so
 * any sequencing, such as creating a customer before updating it, is left to callers and
 * pipelines. None of them checks its request, so argument validation rests on the request
 * constructors. Because every method is virtual, a subclass can reroute any single operation.
 */
using Sitecore.Commerce.Entities;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a customer service provider.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.ServiceProvider" />
  public class CustomerServiceProvider : ServiceProvider
  {
    /// <summary>
    /// Creates the user.
    /// </summary>
    /// <param name="request">The customer service provider request.</param>
    /// <returns>The customer service provider result.</returns>
    /// <remarks>
    /// This method is used for user management. To create a customer, use the CreateCustomer method.
    /// </remarks>
    public virtual CreateUserResult CreateUser(CreateUserRequest request)
    {
      // The result is a CreateUserResult, which carries a CommerceUser, so the pipeline can hand
      // the created user back.
      return this.RunPipeline<CreateUserRequest, CreateUserResult>("commerce.customers.createUser", request);
    }

    /// <summary>
    /// Updates the user.
    /// </summary>
    /// <param name="request">The update user request.</param>
    /// <returns>
    /// The customer service provider result.
    /// </returns>
    /// <remarks>
    /// This method is used for user management. To update a customer, use the UpdateCustomer method.
    /// </remarks>
    public virtual UpdateUserResult UpdateUser(UpdateUserRequest request)
    {
      // The request's CommerceUser is fixed at construction; UpdateUserResult can carry the
      // updated user back.
      return this.RunPipeline<UpdateUserRequest, UpdateUserResult>("commerce.customers.updateUser", request);
    }

    /// <summary>
    /// Deletes the user.
    /// </summary>
    /// <param name="request">The delete user request.</param>
    /// <returns>
    /// An IServiceProviderResult object.
    /// </returns>
    public virtual DeleteUserResult DeleteUser(DeleteUserRequest request)
    {
      // DeleteUserResult adds nothing to UserResult, so no user object comes back.
      return this.RunPipeline<DeleteUserRequest, DeleteUserResult>("commerce.customers.deleteUser", request);
    }

    /// <summary>
    /// Disable the customer.
    /// </summary>
    /// <param name="request">The disable user request.</param>
    /// <returns>
    /// An IServiceProviderResult object.
    /// </returns>
    public virtual DisableUserResult DisableUser(DisableUserRequest request)
    {
      // The request's optional Comment travels with the user; DisableUserResult can carry the user
      // back.
      return this.RunPipeline<DisableUserRequest, DisableUserResult>("commerce.customers.disableUser", request);
    }

    /// <summary>
    /// Re-enable the customer.
    /// </summary>
    /// <param name="request">The enable user request.</param>
    /// <returns>
    /// An IServiceProviderResult object.
    /// </returns>
    public virtual EnableUserResult EnableUser(EnableUserRequest request)
    {
      // Counterpart to DisableUser on its own pipeline; EnableUserRequest also has an optional
      // Comment.
      return this.RunPipeline<EnableUserRequest, EnableUserResult>("commerce.customers.enableUser", request);
    }

    /// <summary>
    /// Gets the user.
    /// </summary>
    /// <param name="request">The get user request.</param>
    /// <returns>The get user result.</returns>
    public virtual GetUserResult GetUser(GetUserRequest request)
    {
      // GetUserRequest offers both UserName and ExternalId, and the processors decide which one to
      // use.
      return this.RunPipeline<GetUserRequest, GetUserResult>("commerce.customers.getUser", request);
    }

    /// <summary>
    /// Gets the users.
    /// </summary>
    /// <param name="request">The get customers request.</param>
    /// <returns>The get customers result.</returns>
    public virtual GetUsersResult GetUsers(GetUsersRequest request)
    {
      // Filters come from the request's UserSearchCriteria. Matches go into
      // GetUsersResult.CommerceUsers, a list the result creates itself and exposes without a
      // setter, so processors add to it rather than replace it.
      return this.RunPipeline<GetUsersRequest, GetUsersResult>("commerce.customers.getUsers", request);
    }

    /// <summary>
    /// Creates the customer.
    /// </summary>
    /// <param name="request">The customer service provider request.</param>
    /// <returns>The customer service provider result.</returns>
    /// <remarks>
    /// This method is used for customer management. To create a user, use the CreateUser method.
    /// </remarks>
    public virtual CreateCustomerResult CreateCustomer(CreateCustomerRequest request)
    {
      // CreateCustomerResult derives from CustomerResultWithCart and so can carry a
      // CommerceCustomer back.
      return this.RunPipeline<CreateCustomerRequest, CreateCustomerResult>("commerce.customers.createCustomer", request);
    }

    /// <summary>
    /// Updates the customer.
    /// </summary>
    /// <param name="request">The update customer request.</param>
    /// <returns>
    /// The customer service provider result.
    /// </returns>
    public virtual UpdateCustomerResult UpdateCustomer(UpdateCustomerRequest request)
    {
      // Same result shape as CreateCustomer. The request's customer can still be swapped through
      // its setter before this call.
      return this.RunPipeline<UpdateCustomerRequest, UpdateCustomerResult>("commerce.customers.updateCustomer", request);
    }

    /// <summary>
    /// Disable the customer.
    /// </summary>
    /// <param name="request">The disable customer request.</param>
    /// <returns>
    /// An IServiceProviderResult object.
    /// </returns>
    public virtual DisableCustomerResult DisableCustomer(DisableCustomerRequest request)
    {
      // DisableCustomerRequest carries an optional Comment; the result can carry the customer
      // back, as with UpdateCustomer.
      return this.RunPipeline<DisableCustomerRequest, DisableCustomerResult>("commerce.customers.disableCustomer", request);
    }

    /// <summary>
    /// Re-enable the customer.
    /// </summary>
    /// <param name="request">The enable customer request.</param>
    /// <returns>
    /// An IServiceProviderResult object.
    /// </returns>
    public virtual EnableCustomerResult EnableCustomer(EnableCustomerRequest request)
    {
      // Counterpart to DisableCustomer on a separate pipeline, with the same request and result
      // shape.
      return this.RunPipeline<EnableCustomerRequest, EnableCustomerResult>("commerce.customers.enableCustomer", request);
    }

    /// <summary>
    /// Deletes the customer.
    /// </summary>
    /// <param name="request">The delete customer request.</param>
    /// <returns>
    /// An IServiceProviderResult object.
    /// </returns>
    public virtual DeleteCustomerResult DeleteCustomer(DeleteCustomerRequest request)
    {
      // Unlike create, update, enable and disable, this result is a plain CustomerResult with no
      // customer in it.
      return this.RunPipeline<DeleteCustomerRequest, DeleteCustomerResult>("commerce.customers.deleteCustomer", request);
    }

    /// <summary>
    /// Gets the customer.
    /// </summary>
    /// <param name="request">The get customer request.</param>
    /// <returns>A GetCustomerResult object.</returns>
    public virtual GetCustomerResult GetCustomer(GetCustomerRequest request)
    {
      // GetCustomerRequest's ExternalId is its only key; the customer comes back in
      // GetCustomerResult.CommerceCustomer.
      return this.RunPipeline<GetCustomerRequest, GetCustomerResult>("commerce.customers.getCustomer", request);
    }

    /// <summary>
    /// Gets the customers.
    /// </summary>
    /// <param name="request">The get customers request.</param>
    /// <returns>The get customers result.</returns>
    public virtual GetCustomersResult GetCustomers(GetCustomersRequest request)
    {
      // A GetCustomersRequest made with no arguments brings an empty CustomerSearchCriteria.
      // Matches are added to the result's pre-built CommerceCustomers list.
      return this.RunPipeline<GetCustomersRequest, GetCustomersResult>("commerce.customers.getCustomers", request);
    }

    /// <summary>
    /// Adds the customers to the parent customer.
    /// </summary>
    /// <param name="request">The add customers request.</param>
    /// <returns>The add customers result</returns>
    public virtual AddCustomersResult AddCustomers(AddCustomersRequest request)
    {
      // Counterpart to RemoveCustomers, which runs the removeCustomers pipeline with its own
      // request and result types.
      return this.RunPipeline<AddCustomersRequest, AddCustomersResult>("commerce.customers.addCustomers", request);
    }

    /// <summary>
    /// Add customer users to the customer.
    /// </summary>
    /// <param name="request">The Add user request.</param>
    /// <returns>The Add user result</returns>
    public virtual AddUsersResult AddUsers(AddUsersRequest request)
    {
      // Counterpart to RemoveUsers on the removeUsers pipeline.
      return this.RunPipeline<AddUsersRequest, AddUsersResult>("commerce.customers.addUsers", request);
    }

    /// <summary>
    /// Removes the customers from the parent customer.
    /// </summary>
    /// <param name="request">The remove customers request.</param>
    /// <returns>The remove customers result.</returns>
    public virtual RemoveCustomersResult RemoveCustomers(RemoveCustomersRequest request)
    {
      return this.RunPipeline<RemoveCustomersRequest, RemoveCustomersResult>("commerce.customers.removeCustomers", request);
    }
    /// <summary>
    /// Removes the user from the customer.
    /// </summary>
    /// <param name="request">The remove users request.</param>
    /// <returns>The remove users result.</returns>
    public virtual RemoveUsersResult RemoveUsers(RemoveUsersRequest request)
    {
      return this.RunPipeline<RemoveUsersRequest, RemoveUsersResult>("commerce.customers.removeUsers", request);
    }

    /// <summary>
    /// Adds parties to a customer. This method and the remove and update variants below all return
    /// CustomerPartiesResult, so callers handle one result type for all three.
    /// </summary>
    public virtual CustomerPartiesResult AddCustomerParties(AddCustomerPartiesRequest request)
    {
      // Returns the pipeline's result as is; this method adds no checks of its own.
      return this.RunPipeline<AddCustomerPartiesRequest, CustomerPartiesResult>("commerce.customers.addCustomerParties", request);
    }

    /// <summary>
    /// The request rejects a null party list at construction, but an empty list still reaches the
    /// pipeline.
    /// </summary>
    public virtual CustomerPartiesResult RemoveCustomerParties(RemoveCustomerPartiesRequest request)
    {
      return this.RunPipeline<RemoveCustomerPartiesRequest, CustomerPartiesResult>("commerce.customers.removeCustomerParties", request);
    }

    /// <summary>
    /// UpdateCustomerPartiesRequest exposes its CustomerParty list only as a read-only collection.
    /// </summary>
    public virtual CustomerPartiesResult UpdateCustomerParties(UpdateCustomerPartiesRequest request)
    {
      return this.RunPipeline<UpdateCustomerPartiesRequest, CustomerPartiesResult>("commerce.customers.updateCustomerParties", request);
    }

    /// <summary>
    /// Add, remove and update of payment info all share CustomerPaymentInfoResult as their result
    /// type.
    /// </summary>
    public virtual CustomerPaymentInfoResult AddCustomerPaymentInfo(AddCustomerPaymentInfoRequest request)
    {
      return this.RunPipeline<AddCustomerPaymentInfoRequest, CustomerPaymentInfoResult>("commerce.customers.addCustomerPaymentInfo", request);
    }

    public virtual CustomerPaymentInfoResult RemoveCustomerPaymentInfo(RemoveCustomerPaymentInfoRequest request)
    {
      return this.RunPipeline<RemoveCustomerPaymentInfoRequest, CustomerPaymentInfoResult>("commerce.customers.removeCustomerPaymentInfo", request);

    }

    /// <summary>
    /// The request's Payments collection holds the CustomerPaymentInfo entries to update.
    /// </summary>
    public virtual CustomerPaymentInfoResult UpdateCustomerPaymentInfo(UpdateCustomerPaymentInfoRequest request)
    {
      return this.RunPipeline<UpdateCustomerPaymentInfoRequest, CustomerPaymentInfoResult>("commerce.customers.updateCustomerPaymentInfo", request);

    }

    /// <summary>
    /// Works on plain Party entries rather than CustomerParty. Unlike RemoveParties and
    /// UpdateParties, it has its own AddPartiesResult.
    /// </summary>
    public virtual AddPartiesResult AddParties(AddPartiesRequest request)
    {
      return this.RunPipeline<AddPartiesRequest, AddPartiesResult>("commerce.customers.addParties", request);
    }

    /// <summary>
    /// Only the customer goes in; the parties come back in GetPartiesResult.Parties.
    /// </summary>
    public virtual GetPartiesResult GetParties(GetPartiesRequest request)
    {
      return this.RunPipeline<GetPartiesRequest, GetPartiesResult>("commerce.customers.getParties", request);
    }
    /// <summary>
    /// Returns the base CustomerResult, so no party or customer data comes back.
    /// </summary>
    public virtual CustomerResult RemoveParties(RemovePartiesRequest request)
    {
      return this.RunPipeline<RemovePartiesRequest, CustomerResult>("commerce.customers.removeParties", request);
    }
    /// <summary>
    /// Returns the same plain CustomerResult as RemoveParties.
    /// </summary>
    public virtual CustomerResult UpdateParties(UpdatePartiesRequest request)
    {
      return this.RunPipeline<UpdatePartiesRequest, CustomerResult>("commerce.customers.updateParties", request);
    }

    /// <summary>
    /// The request carries a user name, the old password and the new password, all checked
    /// non-empty at construction. UpdatePasswordResult adds nothing to ServiceProviderResult.
    /// </summary>
    public virtual UpdatePasswordResult UpdatePassword(UpdatePasswordRequest request)
    {
      return this.RunPipeline<UpdatePasswordRequest, UpdatePasswordResult>("commerce.customers.updatePassword", request);
    }
  }
}
