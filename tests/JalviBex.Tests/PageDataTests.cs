/*
 * Checks how StoryListByCategoryData turns a category into a title and meta values: a normal
 * category names its HTML-encoded display name and the site, "upcoming" changes only the title,
 * and an empty category keeps the values it was given.
 */
using JalviBex.Model;
using Xunit;

namespace JalviBex.Tests
{
    public class PageDataTests
    {
        /// <summary>
        /// The given title and meta values stand for the base page's, kept only where the category
        /// leaves them.
        /// </summary>
        private static StoryListByCategoryData Page(string category, string displayName)
        {
            return new StoryListByCategoryData
            {
                Category = category,
                CategoryDisplayName = displayName,
                Title = "Base title",
                MetaKeywords = "base, keywords",
                MetaDescription = "Base description"
            };
        }

        [Fact]
        public void CategoryPageNamesTheEncodedCategoryAndTheSite()
        {
            var page = Page("programming/csharp", "C# & .NET");

            // The & of the display name reaches all three values as &amp;.
            Assert.Equal("Links on C# &amp; .NET | Test site", page.Title);
            Assert.Equal("C# &amp; .NET", page.MetaKeywords);
            Assert.Equal("Links for tests. This page has links about C# &amp; .NET", page.MetaDescription);
        }

        [Fact]
        public void UpcomingPageKeepsBaseMetaAndNoCategoryKeepsAll()
        {
            var upcoming = Page("upcoming", "Upcoming");
            Assert.Equal("Upcoming | Test site", upcoming.Title);
            Assert.Equal("base, keywords", upcoming.MetaKeywords);
            Assert.Equal("Base description", upcoming.MetaDescription);

            var none = Page(string.Empty, "Anything");
            Assert.Equal("Base title", none.Title);
            Assert.Equal("base, keywords", none.MetaKeywords);
            Assert.Equal("Base description", none.MetaDescription);
        }

        [Fact]
        public void TagListPagingCountsAllPages()
        {
            var data = new TagListViewData { Tags = new TagList { "c#", "mono" } };
            data.Tags.TotalCount = 42;

            // ItemCount follows TotalCount over all pages, 42, not the two tags on this page.
            Assert.Equal(42, data.ItemCount);
        }
    }
}
