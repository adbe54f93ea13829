/*
 * Defines the xConnect goals a shop records for a visitor. Each derives from BaseCustomGoal, which
 * passes a definition Guid and a timestamp to the xConnect Event base; the concrete goals pass
 * their own static ID (the goal definitions of Constants.KnownPageEventIds where one is listed
 * there). The converters in the second part fill their values from the goal's page event data.
 */
namespace Sitecore.Commerce.CustomModels.Goals
{
    using Models;
    using Sitecore.XConnect;
    using Sitecore.XConnect.Schema;
    using System;

    /// <summary>
    /// Represents the basic custom goal.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class BaseCustomGoal : Event
    {
        public BaseCustomGoal(Guid definitionId, DateTime timestamp) : base(definitionId, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents the goal of a visitor creating a user account.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class UserAccountCreatedGoal : BaseCustomGoal
    {
        public static readonly Guid ID = new Guid("{582776A8-FA49-4882-9924-A36DF50954DF}");

        public UserAccountCreatedGoal(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents the goal of a customer account being created.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CustomerAccountCreatedGoal : BaseCustomGoal
    {
        public static readonly Guid ID = new Guid("{3C1F6E52-8A7D-4B09-9E24-5D81A6F0C7B3}");

        public CustomerAccountCreatedGoal(DateTime timestamp) : base(ID, timestamp)
        {
        }

        public string ShopName { get; set; }

        public string CustomerName { get; set; }

        public Guid CustomerNameFacet { get; set; }

        public CommerceCustomer Customer { get; set; }
    }

    /// <summary>
    /// Represents the goal of a customer joining a loyalty program.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class LoyaltyProgramJoinedGoal : BaseCustomGoal
    {
        public static readonly Guid ID = new Guid("{61F82EFD-B06A-495F-AAEC-B932D3E1EEB3}");

        public LoyaltyProgramJoinedGoal(DateTime timestamp) : base(ID, timestamp)
        {
        }

        public string ShopName { get; set; }

        public string CustomerId { get; set; }

        public Guid CustomerIdFacet { get; set; }

        public string ExternalId { get; set; }

        public string CardNumber { get; set; }

        public LoyaltyCard LoyaltyCard { get; set; }
    }

    /// <summary>
    /// Represents the goal of a visitor creating an order.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class VisitorOrderCreatedGoal : BaseCustomGoal
    {
        public static readonly Guid ID = new Guid("{7D82353B-9A54-495D-A241-20CC13A58B91}");

        public VisitorOrderCreatedGoal(DateTime timestamp) : base(ID, timestamp)
        {
        }

        public string ExternalId { get; set; }

        public string ShopName { get; set; }

        public string SitecoreUserName { get; set; }

        public string SitecoreCustomerName { get; set; }

        public Total Total { get; set; }

        public bool? IsOfflineOrder { get; set; }

        public Order Order { get; set; }
    }
}
