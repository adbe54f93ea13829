/*
 * Requests one gift card by Id for a shop; neither value may be null or empty when the request is
 * built.
 */
namespace Sitecore.Commerce.Services.GiftCards
{
    using System;

    using Sitecore.Diagnostics;

    /// <summary>Defines the GetGiftCardRequest.</summary>
    public class GetGiftCardRequest : GiftCardRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetGiftCardRequest"/> class.
        /// </summary>
        /// <param name="giftCardId">The ID of the gift card to get.</param>
        /// <param name="shopName">The name of the shop that the request is for.</param>
        public GetGiftCardRequest(string giftCardId, string shopName)
        {
            // IsNotNullOrEmpty rejects both null and empty strings, for the Id and for the shop.
            Assert.IsNotNullOrEmpty(giftCardId, nameof(giftCardId));
            Assert.IsNotNullOrEmpty(shopName, nameof(shopName));

            this.GiftCardId = giftCardId;
            this.ShopName = shopName;
        }

        /// <summary>Gets the ID of the gift card to get.</summary>
        /// <value>The gift card ID.</value>
        public string GiftCardId { get; set; }

        /// <summary>Gets the name of the shop.</summary>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => GetShopName();
            // With this protected setter, outside code sets the shop only through the constructor,
            // while GiftCardId stays publicly settable.
            protected set => SetShopName(value);
        }
    }
}
