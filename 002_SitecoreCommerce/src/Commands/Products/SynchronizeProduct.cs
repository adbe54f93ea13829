/*
 * Provides a content-editor command that synchronizes the single selected product item with the
 * external system. QueryState disables the command unless exactly one item is selected. It hides
 * the command when that item's template is neither the product template nor lists it among its
 * base templates; in every other case the base command decides. GetProcessParameters pairs the
 * item's ExternalID with the base command's culture name, and StartProcess sends both as a product
 * request synchronized in both directions.
 */
namespace Sitecore.Commerce.Commands.Products
{
  using global::Sitecore.Commerce.Categories;
  using global::Sitecore.Commerce.Services.Products;
  using global::Sitecore.Data.Items;
  using global::Sitecore.Diagnostics;
  using global::Sitecore.Globalization;
  using global::Sitecore.Shell.Applications.Dialogs.ProgressBoxes;
  using global::Sitecore.Shell.Framework.Commands;
  using System.Linq;
  using Direction = global::Sitecore.Commerce.Products.Direction;

  /// <summary>
  /// Defines the SynchronizeProduct command.
  /// </summary>
  [System.Serializable]
  public class SynchronizeProduct : ProductSynchronizationCommand
  {
    public SynchronizeProduct()
    {
      this.CommandName = Translate.Text("Synchronize product");
      this.CommandMessage = Translate.Text("Synchronizing current product from external system");
    }

    public override CommandState QueryState(CommandContext context)
    {
      Assert.ArgumentNotNull(context, "context");
      // Zero or several selected items disable the command rather than hide it.
      if (context.Items.Length != 1)
      {
        return CommandState.Disabled;
      }
      if (context.Items[0].TemplateID != Templates.ProductTemplateId)
      {
        // Only the base templates listed on the item's template are checked. An item whose
        // template neither is nor lists the product template hides the command.
        if ((from bt in context.Items[0].Template.BaseTemplates select bt.ID).All(id => id != Templates.ProductTemplateId))
        {
          return CommandState.Hidden;
        }
      }
      return base.QueryState(context);
    }

    /// <summary>
    /// Gets the process parameters.
    /// </summary>
    /// <param name="context">The command context.</param>
    /// <returns>
    /// Process parameters.
    /// </returns>
    protected override object[] GetProcessParameters(CommandContext context)
    {
      Item item = context.Items[0];
      // The ExternalID field value identifies the product in the external system.
      var selectedProductId = item.Fields["ExternalID"].Value;
      var parameters = base.GetProcessParameters(context);
      var cultureName = parameters[0];

      // The resulting array is object[], with the product ID first and the culture second,
      // matching the casts in StartProcess.
      return new[] { selectedProductId, cultureName };
    }

    /// <summary>
    /// Starts the synchronization process.
    /// </summary>
    /// <param name="parameters">The parameters.</param>
    protected override void StartProcess(object[] parameters)
    {
      // parameters[0] is the product ID and parameters[1] is the language name; both must be
      // strings for the casts to succeed.
      var request = new SynchronizeProductRequest((string)parameters[0]) { Language = (string)parameters[1], Direction = Direction.Both };
      this.ProductSynchronizationProvider.SynchronizeProduct(request);
    }
  }
}
