/*
 * Merges a stored cart into a cart taken from the external system, and other cart processors
 * inherit the merge. CombineCart only fills in values the external cart leaves null and adds
 * property keys it lacks. When both carts are Cart instances, it also carries line ids over by
 * product and joins the two party lists. The nested comparer lets that join treat parties as equal
 * by PartyId.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.Common
{
    public abstract class CartPipelineProcessor : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Combines data from external system into Commerce Engine cart.
        /// </summary>
        /// <param name="externalSystemCart">The external system cart.</param>
        /// <param name="engagementPlanCart">The commerce cart.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Complixity is necessary because carts are bount to many types.")]
        protected virtual void CombineCart(CartBase externalSystemCart, CartBase engagementPlanCart)
        {
            externalSystemCart.ShopName = externalSystemCart.ShopName ?? engagementPlanCart.ShopName;
            externalSystemCart.Name = externalSystemCart.Name ?? engagementPlanCart.Name;
            externalSystemCart.Status = externalSystemCart.Status ?? engagementPlanCart.Status;
            externalSystemCart.CartType = externalSystemCart.CartType ?? engagementPlanCart.CartType;
            externalSystemCart.CustomerId = externalSystemCart.CustomerId ?? engagementPlanCart.CustomerId;
            externalSystemCart.UserId = externalSystemCart.UserId ?? engagementPlanCart.UserId;
            // IsLocked is nullable, so an unset external flag takes the stored one, while an
            // explicit false is kept.
            externalSystemCart.IsLocked = externalSystemCart.IsLocked ?? engagementPlanCart.IsLocked;
            externalSystemCart.AccountingCustomerParty = externalSystemCart.AccountingCustomerParty ?? engagementPlanCart.AccountingCustomerParty;
            externalSystemCart.BuyerCustomerParty = externalSystemCart.BuyerCustomerParty ?? engagementPlanCart.BuyerCustomerParty;
            externalSystemCart.LoyaltyCardID = externalSystemCart.LoyaltyCardID ?? engagementPlanCart.LoyaltyCardID;

            // Copies a stored property only when the external cart reports no such key through
            // ContainsKey, so existing external entries are left in place.
            foreach (var property in engagementPlanCart.Properties)
            {
                if (!externalSystemCart.ContainsKey(property.Key))
                {
                    externalSystemCart.Properties.Add(property.Key, property.Value);
                }
            }

            // Lines and parties are merged only when both carts are Cart; other CartBase types get
            // just the merges above.
            if (externalSystemCart is Cart && engagementPlanCart is Cart)
            {
                var extCart = (Cart)externalSystemCart;
                var epCart = (Cart)engagementPlanCart;

                foreach (var line in ((Cart)externalSystemCart).Lines)
                {
                    // Pairs each external line with the first stored line that has the same
                    // ProductId. A line whose Product is null matches nothing, so its id stays as
                    // it is.
                    var epLine = ((Cart)engagementPlanCart).Lines.FirstOrDefault(c => line.Product != null && c.Product != null && c.Product.ProductId == line.Product.ProductId);

                    if (epLine != null)
                    {
                        // Only the line id is carried over, and an id already set on the external
                        // line is kept.
                        line.ExternalCartLineId = line.ExternalCartLineId ?? epLine.ExternalCartLineId;
                    }
                }

                // Union with a comparer that equates parties by PartyId places the stored parties
                // after the external ones, and a null stored list counts as empty. The new list
                // replaces extCart.Parties.
                extCart.Parties = extCart.Parties.Union(epCart.Parties ?? Enumerable.Empty<Entities.Party>(), new GenericEqualityComparer<Entities.Party>((x, y) => x.PartyId == y.PartyId)).ToList();
            }
        }

        /// <summary>
        /// Implements a generic Equality Comparison.
        /// </summary>
        /// <typeparam name="T">The type being compared.</typeparam>
        private class GenericEqualityComparer<T> : IEqualityComparer<T>
        {
            private readonly System.Func<T, T, bool> _equalityComparer;

            /// <summary>
            /// Initializes a new instance of the <see cref="GenericEqualityComparer{T}"/> class.
            /// </summary>
            /// <param name="equalityComparer">The equality comparer.</param>
            public GenericEqualityComparer(System.Func<T, T, bool> equalityComparer)
            {
                Assert.ArgumentNotNull(equalityComparer, "equalityComparer");
                _equalityComparer = equalityComparer;
            }

            /// <summary>
            /// Equalses the specified x.
            /// </summary>
            /// <param name="x">The x.</param>
            /// <param name="y">The y.</param>
            /// <returns>True or false.</returns>
            public bool Equals(T x, T y)
            {
                return _equalityComparer(x, y);
            }

            /// <summary>
            /// Gets the hash code.
            /// </summary>
            /// <param name="obj">The object.</param>
            /// <returns>The Hash.</returns>
            public int GetHashCode(T obj)
            {
                return 0;
            }
        }
    }
}
