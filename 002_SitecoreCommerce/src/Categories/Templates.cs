/*
 * The item database templates of the catalog: the template that product items are made from.
 */
namespace Sitecore.Commerce.Categories
{
    using Sitecore.Data;

    public static class Templates
    {
        public static readonly ID ProductTemplateId = new ID("{8965A34C-E710-4FB2-867B-42F61C426C20}");
    }
}
