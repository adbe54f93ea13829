/*
 * Base for analytics payloads that are filled from a service pipeline, written into a
 * string-to-object dictionary and read back. Subclasses call Initialize to keep the pipeline args,
 * implement Serialize, and override Deserialize, calling the base version to restore the optional
 * Custom value. AddEntityToEventDictionary writes an entity as a reduced base-type value, as JSON
 * under Custom, or both, depending on a connect setting. The mandatory helpers log a missing key
 * and return the type's default, while the optional helper returns the default without logging.
 * The object helpers accept a value already of the target type or parse its string form as JSON.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using Newtonsoft.Json;
  using Sitecore.Commerce.Data;
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Diagnostics;
  using System;
  using System.Collections.Generic;
  using System.Globalization;

  /// <summary>
  /// Defines the base analytics data.
  /// </summary>
  public abstract class BaseAnalyticsData
  {
    /// <summary>
    /// The mandatory custom value error message
    /// </summary>
    private const string MandatoryCustomValueErrorMessage = "Event custom value key '{0}' could not be found.";

    /// <summary>
    /// Determines if the current context visitor is anonymous.
    /// </summary>
    public bool IsAnonymousUser => Sitecore.Analytics.Tracker.Current.Contact.IdentificationLevel == Analytics.Model.ContactIdentificationLevel.Anonymous;

    /// <summary>
    /// Gets or sets the service pipeline arguments.
    /// </summary>
    /// <value>
    /// The service pipeline arguments.
    /// </value>
    [JsonIgnore]
    public ServicePipelineArgs ServicePipelineArgs { get; set; }

    /// <summary>
    /// Gets or sets the custom data.
    /// </summary>
    /// <value>
    /// The custom data.
    /// </value>
    public object Custom { get; set; }

    /// <summary>
    /// Serializes the specified custom values.
    /// </summary>
    /// <param name="customValues">The custom values.</param>
    public abstract void Serialize([NotNull] IDictionary<string, object> customValues);

    /// <summary>
    /// Deserializes the specified values.
    /// </summary>
    /// <param name="customValues">The custom values.</param>
    public virtual void Deserialize(IDictionary<string, object> customValues)
    {
      // Custom is optional, so a missing key is not logged, and the value is kept as stored
      // without parsing.
      if (customValues.ContainsKey("Custom"))
      {
        this.Custom = customValues["Custom"];
      }
    }

    /// <summary>
    /// Initializes the specified args.
    /// </summary>
    /// <param name="args">The args.</param>
    public virtual void Initialize(ServicePipelineArgs args)
    {
      // The shown subclasses call this first, because they read the request from these args
      // afterwards.
      this.ServicePipelineArgs = args;
    }

    /// <summary>
    /// Adds an entity to the event dictionary.
    /// </summary>
    /// <typeparam name="T">The type of the entity</typeparam>
    /// <param name="connectEntity">The entity to add.</param>
    /// <param name="data">The event data dictionary.</param>
    /// <param name="baseTypeKey">The base type key.</param>
    protected virtual void AddEntityToEventDictionary<T>([NotNull] T connectEntity, IDictionary<string, object> data, string baseTypeKey) where T : Entity
    {
      // The setting decides what is written. Base adds only the base-type value under
      // baseTypeKey, Custom adds only the JSON under "Custom", Both adds the two, and any other
      // value adds nothing.
      EntitiesIncludedInXdbTypes entitiesIncludedInXdbTypes = ConnectSettings.EntitiesIncludedInXdb;
      if (entitiesIncludedInXdbTypes == EntitiesIncludedInXdbTypes.Base || entitiesIncludedInXdbTypes == EntitiesIncludedInXdbTypes.Both)
      {
        // The entity is converted to base type T and RemoveAllProperties is called on the result
        // before it is stored; with the standard Dictionary, Add throws if baseTypeKey is already
        // present.
        var connectBaseEntity = ((Entity)connectEntity).ToBaseType<T>();
        connectBaseEntity.RemoveAllProperties();
        data.Add(baseTypeKey, connectBaseEntity);
      }

      if (entitiesIncludedInXdbTypes == EntitiesIncludedInXdbTypes.Custom || entitiesIncludedInXdbTypes == EntitiesIncludedInXdbTypes.Both)
      {
        // The JSON comes from the entity as passed in, not from the converted value; a second call
        // on the same dictionary would make this Add of "Custom" throw with the standard
        // Dictionary.
        data.Add("Custom", ((Entity)connectEntity).ToJson());
      }
    }

    /// <summary>
    /// Gets the mandatory custom value as a object. T : The object type.
    /// </summary>
    /// <typeparam name="T">The type of the mandatory value</typeparam>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The custom values.</param>
    /// <returns>The mandatory value</returns>
    protected virtual T GetMandatoryCustomValueAsObject<T>(string key, IDictionary<string, object> customValues)
    {
      if (customValues.ContainsKey(key))
      {
        // A null value gives default(T), a value already of type T is cast, and anything else is
        // turned into a string and parsed as JSON. Example: for T = InventoryProduct, a stored
        // JSON string is parsed into a new object, while a stored InventoryProduct is returned as
        // is.
        return customValues[key] == null ? default(T) : (customValues[key] is T) ? (T)customValues[key] : JsonConvert.DeserializeObject<T>(customValues[key].ToString());
      }

      // A missing mandatory key is logged as an error but does not throw, so the caller gets
      // default(T), for example null for a string.
      Log.Error(string.Format(CultureInfo.InvariantCulture, MandatoryCustomValueErrorMessage, key), this);
      return default(T);
    }

    /// <summary>
    /// Gets the mandatory custom value as a <see cref="uint" />.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The custom values.</param>
    /// <returns>The mandatory value as a <see cref="uint" />.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "uint")]
    protected virtual uint GetMandatoryCustomValueAsUInt(string key, IDictionary<string, object> customValues)
    {
      if (customValues.ContainsKey(key))
      {
        // Numeric values and numeric strings convert using invariant culture, and a stored null
        // gives 0; a negative or non-numeric value throws.
        return Convert.ToUInt32(customValues[key], CultureInfo.InvariantCulture);
      }

      Log.Error(string.Format(CultureInfo.InvariantCulture, MandatoryCustomValueErrorMessage, key), this);
      return 0;
    }

    /// <summary>
    /// Gets the mandatory custom value as a <see cref="bool" />.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The custom values.</param>
    /// <returns>The mandatory value as a <see cref="bool" />.</returns>
    protected virtual bool GetMandatoryCustomValueAsBoolean(string key, IDictionary<string, object> customValues)
    {
      if (customValues.ContainsKey(key))
      {
        // Accepts a bool or the text "True"/"False" in any letter case, and a stored null gives
        // false; other text throws.
        return Convert.ToBoolean(customValues[key], CultureInfo.InvariantCulture);
      }

      Log.Error(string.Format(CultureInfo.InvariantCulture, MandatoryCustomValueErrorMessage, key), this);
      return false;
    }

    /// <summary>
    /// Gets the mandatory custom value as a <see cref="decimal" />.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The custom values.</param>
    /// <returns>The mandatory value as a <see cref="decimal" />.</returns>
    protected virtual decimal GetMandatoryCustomValueAsDecimal(string key, IDictionary<string, object> customValues)
    {
      if (customValues.ContainsKey(key))
      {
        // With invariant culture, a string such as "2.5" reads as two and a half on any server; a
        // stored null gives 0.
        return Convert.ToDecimal(customValues[key], CultureInfo.InvariantCulture);
      }

      Log.Error(string.Format(CultureInfo.InvariantCulture, MandatoryCustomValueErrorMessage, key), this);
      return 0;
    }

    /// <summary>
    /// Gets the mandatory custom value as an <see cref="int" />.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The custom values.</param>
    /// <returns>The mandatory value as <see cref="int" />.</returns>
    protected virtual int GetMandatoryCustomValueAsInt32(string key, IDictionary<string, object> customValues)
    {
      if (customValues.ContainsKey(key))
      {
        // Doubles are rounded to the nearest even integer, so 2.5 gives 2 and 3.5 gives 4; values
        // outside the int range throw.
        return Convert.ToInt32(customValues[key], CultureInfo.InvariantCulture);
      }

      Log.Error(string.Format(CultureInfo.InvariantCulture, MandatoryCustomValueErrorMessage, key), this);
      return 0;
    }

    /// <summary>
    /// Gets the mandatory custom value as a <see cref="double" />.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The custom values.</param>
    /// <returns>The mandatory value as a <see cref="double" />.</returns>
    protected virtual double GetMandatoryCustomValueAsDouble(string key, IDictionary<string, object> customValues)
    {
      if (customValues.ContainsKey(key))
      {
        // Numeric strings are parsed with invariant culture, and a stored null gives 0.
        return Convert.ToDouble(customValues[key], CultureInfo.InvariantCulture);
      }

      Log.Error(string.Format(CultureInfo.InvariantCulture, MandatoryCustomValueErrorMessage, key), this);
      return 0;
    }

    /// <summary>
    /// Gets the optional custom value as a object. T: The object type.
    /// </summary>
    /// <typeparam name="T">The type of the optional value</typeparam>
    /// <param name="key">The key.</param>
    /// <param name="customValues">The custom values.</param>
    /// <returns>The optional value</returns>
    protected virtual T GetOptionalCustomValueAsObject<T>(string key, IDictionary<string, object> customValues)
    {
      // Unlike the mandatory helpers, a missing key is not logged.
      if (!customValues.ContainsKey(key))
      {
        return default(T);
      }

      if (customValues[key] == null)
      {
        return default(T);
      }

      // Uses the same conversion as the mandatory object helper: a value of type T is cast, and
      // anything else is parsed from its string form as JSON.
      return (customValues[key] is T) ? (T)customValues[key] : JsonConvert.DeserializeObject<T>(customValues[key].ToString());
    }
  }
}
