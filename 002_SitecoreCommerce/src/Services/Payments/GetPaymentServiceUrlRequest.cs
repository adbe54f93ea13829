/*
 * A request for the URL of a hosted payment page, holding address, transaction, behaviour and
 * display settings for that page.
 */
namespace Sitecore.Commerce.Services.Payments
{
  using Entities.Payments;

  public class GetPaymentServiceUrlRequest : PaymentRequest
  {
    /// <summary>
    /// The constructor only presets CardType to AllCardTypes, and every other member keeps its
    /// default until it is set.
    /// </summary>
    public GetPaymentServiceUrlRequest()
    {
      this.CardType = CardType.AllCardTypes;
    }

    public string Locale { get; set; }
    public CardType CardType { get; set; }    
    /// <summary>
    /// The nullable flags keep "not set" distinct from false, so an option left unset can be told
    /// apart from an explicit no.
    /// </summary>
    public bool? ShowSameAsShippingAddress { get; set; }
    public string StreetAddress { get; set; }    
    public string City { get; set; }    
    public string State { get; set; }
    public string PostalCode { get; set; }    
    public string Country { get; set; }    
    public TransactionType TransactionType { get; set; }    
    public bool? SupportCardSwipe { get; set; }    
    public bool? SupportCardTokenization { get; set; }
    public string HostPageOrigin { get; set; }
    public string IndustryType { get; set; }    
    public PurchaseLevel PurchaseLevel { get; set; }
    public bool? AllowPartialAuthorization { get; set; }
    public bool? AllowVoiceAuthorization { get; set; }   
    public string PageWidth { get; set; }   
    public string FontSize { get; set; }
    public string FontFamily { get; set; }
    public string PageBackgroundColor { get; set; }
    public string LabelColor { get; set; }
    public string TextBackgroundColor { get; set; }
    public string TextColor { get; set; }
    public string DisabledTextBackgroundColor { get; set; }
    /// <summary>
    /// ColumnNumber is nullable, so null means no column count was given, rather than zero.
    /// </summary>
    public int? ColumnNumber { get; set; }  
  }
}
