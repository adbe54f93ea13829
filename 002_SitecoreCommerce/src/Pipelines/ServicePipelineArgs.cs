/*
 * Pipeline arguments that carry one service request and one service result. Both are set at
 * construction and neither reference can be replaced later, so processors read the request and
 * fill the result object in place. The public constructor rejects null for either one. For binary
 * serialization, GetObjectData writes both objects under two named entries after the base data,
 * and the protected constructor reads them back under the same names.
 */
namespace Sitecore.Commerce.Pipelines
{
  using System;
  using System.Runtime.Serialization;
  using Sitecore.Commerce.Services;
  using Sitecore.Diagnostics;
  using Sitecore.Pipelines;

  /// <summary>
  /// Defines pipeline arguments with the request and result as properties
  /// </summary>
  [Serializable]
  public class ServicePipelineArgs : PipelineArgs
  {
    /// <summary>
    /// Readonly fields: the references stay fixed, but the objects they point to can still change.
    /// </summary>
    private readonly ServiceProviderRequest _request;
    private readonly ServiceProviderResult _result;

    /// <summary>
    /// Initializes a new instance of the <see cref="ServicePipelineArgs"/> class.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <param name="result">The result.</param>
    public ServicePipelineArgs(ServiceProviderRequest request, ServiceProviderResult result)
    {
      // Both arguments are required, and a null fails the assertion before any field is set.
      Assert.ArgumentNotNull(request, "request");
      Assert.ArgumentNotNull(result, "result");

      this._request = request;
      this._result = result;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ServicePipelineArgs"/> class.
    /// </summary>
    /// <param name="info">The serialization info.</param>
    /// <param name="context">The streaming context.</param>
    protected ServicePipelineArgs(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      // The entry names must match the names written in GetObjectData.
      this._request = (ServiceProviderRequest)info.GetValue("ServicePipelineArgsRequest", typeof(ServiceProviderRequest));
      this._result = (ServiceProviderResult)info.GetValue("ServicePipelineArgsResult", typeof(ServiceProviderResult));
    }

    /// <summary>
    /// Gets the request.
    /// </summary>
    /// <value>
    /// The request.
    /// </value>
    public ServiceProviderRequest Request
    {
      get
      {
        return this._request;
      }
    }

    /// <summary>
    /// Gets the result.
    /// </summary>
    /// <value>
    /// The result.
    /// </value>
    public ServiceProviderResult Result
    {
      get
      {
        return this._result;
      }
    }

    /// <summary>
    /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with information about the exception.
    /// </summary>
    /// <param name="info"> The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
    /// <exception cref="T:System.Security.SecurityException">
    /// The immediate caller does not have infrastructure permission. 
    /// </exception>
    /// <PermissionSet>
    ///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*"/>
    ///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="SerializationFormatter"/>
    /// </PermissionSet>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The base class writes its own data first; the request and result entries follow it.
      base.GetObjectData(info, context);
      info.AddValue("ServicePipelineArgsRequest", this._request, typeof(ServiceProviderRequest));
      info.AddValue("ServicePipelineArgsResult", this._result, typeof(ServiceProviderResult));
    }
  }
}
