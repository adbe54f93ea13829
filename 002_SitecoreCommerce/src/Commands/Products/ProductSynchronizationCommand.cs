/*
 * Base of the content-editor commands that synchronize products with the external commerce
 * system. Execute gathers the process parameters from the command context, the first of them the
 * name of the content language, and starts the subclass's synchronization in a progress box job
 * named after the command and showing its message. The provider comes from the configuration.
 */
namespace Sitecore.Commerce.Commands.Products
{
  using global::Sitecore.Commerce.Services.Products;
  using global::Sitecore.Configuration;
  using global::Sitecore.Diagnostics;
  using global::Sitecore.Shell.Applications.Dialogs.ProgressBoxes;
  using global::Sitecore.Shell.Framework.Commands;

  [System.Serializable]
  public abstract class ProductSynchronizationCommand : Command
  {
    private ProductSynchronizationProvider productSynchronizationProvider;

    public string CommandName { get; set; }

    public string CommandMessage { get; set; }

    public ProductSynchronizationProvider ProductSynchronizationProvider
    {
      get
      {
        return this.productSynchronizationProvider
          ?? (this.productSynchronizationProvider = (ProductSynchronizationProvider)Factory.CreateObject("productSynchronizationProvider", true));
      }

      set
      {
        Assert.ArgumentNotNull(value, "value");
        this.productSynchronizationProvider = value;
      }
    }

    public override void Execute(CommandContext context)
    {
      Assert.ArgumentNotNull(context, "context");
      ProgressBox.Execute(this.CommandName, this.CommandMessage, this.StartProcess, this.GetProcessParameters(context));
    }

    protected virtual object[] GetProcessParameters(CommandContext context)
    {
      return new object[] { global::Sitecore.Context.Language.Name };
    }

    protected abstract void StartProcess(object[] parameters);
  }
}
