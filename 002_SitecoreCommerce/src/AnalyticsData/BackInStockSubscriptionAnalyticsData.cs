/*
 * Records a visitor's sign-up for a notification when a product is back in stock. Initialize reads
 * the product, email, location and shop from the sign-up request, together with an interest date.
 * When the request gives no date, it uses a configured number of days ahead, or 180 when the
 * setting is empty. Serialize writes these values. For known visitors it replaces the email with a
 * key into contact storage; for anonymous visitors it drops the email. Either way the stored Email
 * is empty. Deserialize reads every value as mandatory.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using Commerce.Entities.Inventory;
  using Commerce.Pipelines;
  using Commerce.Services.Inventory;
  using Commerce.Utils;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Carries Analytics data about a visitor's subscription to back-in-stock notifications for a product.
  /// </summary>
  public class BackInStockSubscriptionAnalyticsData : BaseAnalyticsData
  {
    public InventoryProduct InventoryProduct { get; set; }

    public string Email { get; set; }

    public Guid EmailFacet { get; set; }

    public string Location { get; set; }

    public DateTime InterestDate { get; set; }

    public string ShopName { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);
      var request = this.GetRequestFromArgs();

      var defaultInterestDateStringConfig = Sitecore.Configuration.Settings.GetSetting("Inventory.DefaultInterestDateInDays");

      // An empty or missing setting falls back to 180 days. A non-numeric setting makes int.Parse
      // throw when Initialize runs. For example, a setting of "30" with no date in the request
      // gives midnight 30 days after today in UTC.
      var defaultInterestDate = !string.IsNullOrEmpty(defaultInterestDateStringConfig)
                                        ? int.Parse(defaultInterestDateStringConfig, CultureInfo.InvariantCulture)
                                        : 180;
      DateTime interestDateFunc()
      {
        // A date in the request wins when present. Both paths keep only the date part, so a
        // request time of 10:45 becomes midnight of that same day.
        return request.InterestDate == null
                 ? DateTime.UtcNow.AddDays(defaultInterestDate).Date
                 : request.InterestDate.Value.Date;
      }

      // The shop is asserted because its Name is read when ShopName is set below.
      Assert.ArgumentNotNull(request.Shop, "VisitorSignUpForStockNotificationRequest.Shop");
      this.InventoryProduct = request.Product.ToBaseType<InventoryProduct>();
      this.Email = request.Email;
      // A null location is stored as an empty string.
      this.Location = request.Location ?? string.Empty;
      this.InterestDate = interestDateFunc();
      this.ShopName = request.Shop.Name;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {

      customValues.Add("Product", this.InventoryProduct);
      customValues.Add("Location", this.Location);
      customValues.Add("InterestDate", this.InterestDate);
      customValues.Add("ShopName", this.ShopName);

      if (!IsAnonymousUser)
      {
        using (GDPRUtility utility = new GDPRUtility())
        {
          // For known visitors, the email goes into the contact-storage batch, and only the
          // returned Guid is added to the event as EmailFacet.
          this.EmailFacet = utility.AddGDPRString(this.Email);
          this.Email = string.Empty;

          utility.Submit();
          customValues.Add("EmailFacet", this.EmailFacet);
        }
      }
      else
      {
        this.Email = string.Empty;
      }
      // The Email key is written after both branches, so it is always present and always empty.
      customValues.Add("Email", this.Email);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      InventoryProduct = GetMandatoryCustomValueAsObject<InventoryProduct>("Product", customValues);
      Email = GetMandatoryCustomValueAsObject<string>("Email", customValues);
      Location = GetMandatoryCustomValueAsObject<string>("Location", customValues);
      // InterestDate is read as a non-nullable DateTime, matching what Serialize wrote.
      InterestDate = GetMandatoryCustomValueAsObject<DateTime>("InterestDate", customValues);
      ShopName = GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      base.Deserialize(customValues);
    }

    protected virtual VisitorSignUpForStockNotificationRequest GetRequestFromArgs()
    {
      Assert.IsTrue(this.ServicePipelineArgs.Request is VisitorSignUpForStockNotificationRequest, "this.ServicePipelineArgs.Request is VisitorSignUpForStockNotificationRequest");

      return (VisitorSignUpForStockNotificationRequest)this.ServicePipelineArgs.Request;
    }
  }
}
