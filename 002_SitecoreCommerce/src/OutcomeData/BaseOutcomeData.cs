/*
 * Converts commerce outcome data to and from the string dictionary that an analytics outcome
 * carries. A subclass fills a flat dictionary in Serialize and supplies the monetary value and
 * currency code. AddValuesToOutcome packs that dictionary into one JSON string under the key
 * "Sitecore.Commerce.OutcomeData" on a new outcome. SetValuesFromOutcomeValues unpacks the same
 * key and passes the inner dictionary to Deserialize. The protected helpers write entities as JSON
 * according to the connector's xDB entity setting, and read values back either with an error log
 * or with a default.
 */
namespace Sitecore.Commerce.OutcomeData
{
  using System.Collections.Generic;
  using System.Globalization;
  using Analytics;
  using Analytics.Model;
  using Newtonsoft.Json;
  using Pipelines;
  using Sitecore.Commerce.Entities;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Base class for outcome data.  It contains the
  /// methods to assist with serializing and deserializing the outcome
  /// value model class.    
  /// </summary>
  public abstract class BaseOutcomeData
  {
    /// <summary>
    /// Format string with one placeholder, which GetMandatoryValueAsString fills with the missing
    /// key.
    /// </summary>
    private const string MandatoryValueErrorMessage = "Outcome value key '{0}' could not be found.";

    /// <summary>
    /// Gets or sets the service pipeline args.
    /// </summary>
    /// <value>
    /// The service pipeline args.
    /// </value>
    [JsonIgnore]
    public ServicePipelineArgs ServicePipelineArgs { get; set; }

    /// <summary>
    /// The is anonymous user.
    /// </summary>
    [JsonIgnore]
    public bool IsAnonymousUser
    {
      get
      {
        // Reads the current analytics tracker's contact on every access instead of storing a
        // value, and is true only when its identification level is Anonymous.
        return Tracker.Current.Contact.IdentificationLevel == ContactIdentificationLevel.Anonymous;
      }
    }

    /// <summary>
    /// Gets or sets the custom entity values.
    /// </summary>
    public object Custom { get; set; }

    /// <summary>
    /// The initialize.
    /// </summary>
    /// <param name="args">
    /// The args.
    /// </param>
    public virtual void Initialize(ServicePipelineArgs args)
    {
      // Stores the arguments so that subclasses can read data from the pipeline result; overrides
      // call this first and then read ServicePipelineArgs.
      this.ServicePipelineArgs = args;
    }

    /// <summary>
    /// The serialize.
    /// </summary>
    /// <param name="values">
    /// The dictionary.
    /// </param>
    public abstract void Serialize(Dictionary<string, string> values);

    /// <summary>
    /// The deserialize.
    /// </summary>
    /// <param name="values">
    /// The dictionary.
    /// </param>
    public virtual void Deserialize(Dictionary<string, string> values)
    {
      // The base restores no values itself and only invokes the DeserializeCustomValue hook, so
      // overrides that read their own keys still call base to keep that hook running.
      this.DeserializeCustomValue(values);
    }

    /// <summary>
    /// Get the monetary value associated with the outcome
    /// </summary>
    /// <returns>
    /// The monetary value associated with the outcome.
    /// </returns>
    public abstract decimal GetMonetaryValue();

    /// <summary>
    /// Get the currency code associated with the outcome
    /// </summary>
    /// <returns>
    /// The currency code associated with the outcome.
    /// </returns>
    public abstract string GetCurrencyCode();

    /// <summary>
    /// Adds the class properties to the outcome data dictionary.
    /// </summary>
    /// <param name="outcomeData">The outcome data.</param>
    /// <returns>The outcome data to submit.</returns>
    public virtual Sitecore.Analytics.Data.OutcomeData AddValuesToOutcome(Sitecore.Analytics.Data.OutcomeData outcomeData)
    {
      // Serialize fills this fresh dictionary, and the outcome then carries all of its entries as
      // a single custom value instead of one value per key.
      Dictionary<string, string> values = new Dictionary<string, string>();
      this.Serialize(values);

      // A new outcome is built rather than the passed one being changed; only its
      // OutcomeDefinition is reused. Currency and amount are read after Serialize, so they reflect
      // any changes Serialize made to the subclass state.
      Sitecore.Analytics.Data.OutcomeData outcomeToSubmit = new Sitecore.Analytics.Data.OutcomeData(outcomeData.OutcomeDefinition, this.GetCurrencyCode(), this.GetMonetaryValue());
      // For example, entries ExternalId "A1" and ShopName "S" become the string
      // {"ExternalId":"A1","ShopName":"S"} under this key, which is the key
      // SetValuesFromOutcomeValues reads back.
      outcomeToSubmit.CustomValues["Sitecore.Commerce.OutcomeData"] = JsonConvert.SerializeObject(values);

      return outcomeToSubmit;
    }

    /// <summary>
    /// Sets the values from outcome values.
    /// </summary>
    /// <param name="values">
    /// The values.
    /// </param>
    public virtual void SetValuesFromOutcomeValues(Dictionary<string, string> values)
    {
      // The dictionary indexer throws KeyNotFoundException when the outcome lacks this key;
      // otherwise the stored JSON is parsed back into the flat dictionary that Serialize produced.
      var valueDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(values["Sitecore.Commerce.OutcomeData"]);
      this.Deserialize(valueDictionary);
    }

    /// <summary>
    /// Override this method in a derived class to deserialize custom values.
    /// </summary>
    /// <param name="values">
    /// The values.
    /// </param>
    protected virtual void DeserializeCustomValue(Dictionary<string, string> values)
    {
    }

    /// <summary>
    /// Adds the entity as the serialized values for the given key.
    /// </summary>
    /// <typeparam name="T">The type of the entity.</typeparam>
    /// <param name="connectEntity">The entity to analytics data dictionary.</param>
    /// <param name="values">The analytics data dictionary.</param>
    /// <param name="baseTypeKey">The base type key.</param>
    protected virtual void AddEntityToSimpleValues<T>(T connectEntity, Dictionary<string, string> values, string baseTypeKey) where T : Entity
    {
      // This setting decides which JSON forms are written: Base writes only the base-type copy,
      // Custom writes only the full entity, and Both writes both forms.
      var entitiesIncludedInXdb = ConnectSettings.EntitiesIncludedInXdb;

      if (entitiesIncludedInXdb == EntitiesIncludedInXdbTypes.Base || entitiesIncludedInXdb == EntitiesIncludedInXdbTypes.Both)
      {
        // The entity is converted to base type T and RemoveAllProperties is applied to the copy
        // before it is written under baseTypeKey.
        var baseEntity = connectEntity.ToBaseType<T>();

        baseEntity.RemoveAllProperties();

        values[baseTypeKey] = baseEntity.ToJson();
      }

      if (entitiesIncludedInXdb == EntitiesIncludedInXdbTypes.Custom || entitiesIncludedInXdb == EntitiesIncludedInXdbTypes.Both)
      {
        // The full entity always goes under the fixed key "Custom", whatever baseTypeKey is, so a
        // second call on the same dictionary overwrites the first call's value.
        values["Custom"] = connectEntity.ToJson();
      }
    }

    /// <summary>
    /// Gets the string value of a key in the dictionary.  Returns null 
    /// if the key does not exist.
    /// Remarks: Mandatory values must be present in the dictionary and so in those cases an error 
    /// is generated in the logs.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="values">The key/value pairs.</param>
    /// <returns>
    /// The value of the key
    /// </returns>
    protected virtual string GetMandatoryValueAsString(string key, IDictionary<string, string> values)
    {
      if (values.ContainsKey(key))
      {
        return values[key];
      }

      // A missing key is logged as an error rather than thrown, so the caller receives null and
      // continues.
      Log.Error(string.Format(CultureInfo.InvariantCulture, MandatoryValueErrorMessage, key), this);
      return null;
    }

    /// <summary>
    /// Returns the dictionary value for the specified key deserialized as an object.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The values.</param>
    /// <typeparam name="T">The type of object.</typeparam>
    /// <returns>The value.</returns>
    protected virtual T GetOptionalValueAsObject<T>(string key, IDictionary<string, string> customValues)
    {
      if (customValues.ContainsKey(key))
      {
        // A key whose value is null gives default(T) without calling Json.NET; any other value is
        // parsed as JSON into T.
        return customValues[key] == null ? default(T) : JsonConvert.DeserializeObject<T>(customValues[key].ToString());
      }

      // An absent key also gives default(T), and unlike the mandatory helper it is not logged.
      return default(T);
    }
  }
}
