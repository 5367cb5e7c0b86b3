// Example of the two libraries: a category page's title and meta tags from JalviBex, and the
// category's URL path from JalviBex.Core.
using System;
using JalviBex.Core;
using JalviBex.Web.Settings;

namespace JalviBex.Example
{
    class Program
    {
        /// <summary>
        /// Arguments: the category (empty for none) and optionally its display name.
        /// </summary>
        static void Main(string[] args)
        {
            var category = args.Length > 0 ? args[0] : string.Empty;
            var page = new StoryListByCategoryData
            {
                Category = category,
                CategoryDisplayName = args.Length > 1 ? args[1] : category,
                Title = SiteSettings.Settings.Name,
                MetaKeywords = SiteSettings.Settings.Name,
                MetaDescription = SiteSettings.Settings.Content
            };

            Console.WriteLine("Title: " + page.Title);
            Console.WriteLine("MetaKeywords: " + page.MetaKeywords);
            Console.WriteLine("MetaDescription: " + page.MetaDescription);
            Console.WriteLine("URL path: " + category.ConvertToUrlPath());
        }
    }
}
