/*
 * Provides a content-editor command that asks the product synchronization provider to synchronize
 * catalog artifacts with the external commerce system. The base command supplies the process
 * parameters. StartProcess reads the first parameter as the language name and requests
 * synchronization in both directions.
 */
namespace Sitecore.Commerce.Commands.Products
{
  using global::Sitecore.Commerce.Categories;
  using global::Sitecore.Commerce.Services.Products;
  using global::Sitecore.Globalization;
  using global::Sitecore.Shell.Applications.Dialogs.ProgressBoxes;
  using global::Sitecore.Shell.Framework.Commands;
  using Direction = global::Sitecore.Commerce.Products.Direction;

  /// <summary>
  /// Defines the SynchronizeArtifacts command.
  /// </summary>
  [System.Serializable]
  public class SynchronizeArtifacts : ProductSynchronizationCommand
  {
    public SynchronizeArtifacts()
    {
      // The name and progress message are passed through Translate.Text, so editors see them in
      // their interface language.
      this.CommandName = Translate.Text("Synchronize artifacts");
      this.CommandMessage = Translate.Text("Synchronizing artifacts from external system");
    }

    /// <summary>
    /// Starts the synchronization process.
    /// </summary>
    /// <param name="parameters">The parameters.</param>
    protected override void StartProcess(object[] parameters)
    {
      // parameters[0] must be a string holding the language name; a value of another type makes
      // the cast throw.
      var request = new SynchronizeArtifactsRequest { Language = (string)parameters[0], Direction = Direction.Both };
      this.ProductSynchronizationProvider.SynchronizeArtifacts(request);
    }
  }
}
