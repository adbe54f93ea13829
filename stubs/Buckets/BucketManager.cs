// Stand-in for the content-management host's item buckets. The stand-in keeps a bucket flat: a
// sync moves the items of every folder in the bucket (an item of the bucket's own template) up
// into the bucket, leaving those folders empty.
namespace Sitecore.Buckets.Managers
{
  using System.Linq;
  using Sitecore.Data.Items;

  public static class BucketManager
  {
    public static void Sync(Item bucket)
    {
      foreach (var folder in bucket.Children.Where(child => child.TemplateID == bucket.TemplateID).ToList())
      {
        foreach (var item in folder.Children.ToList())
        {
          item.MoveTo(bucket);
        }
      }
    }
  }
}
