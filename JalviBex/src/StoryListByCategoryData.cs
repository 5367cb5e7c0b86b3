using Resources;
using JalviBex.Web.Settings;
using JalviBex.Core;

namespace JalviBex
{
    public class StoryListByCategoryData : BaseStoryListData
    {
        #region Properties
        /// <summary>
        /// The fully qualified name from the top parent
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// The id the selected category
        /// </summary>
        public int CategoryId { get; set; }
        /// <summary>
        /// The display name (could be different from category, pages/123-test -> Display name is test)
        /// </summary>
        public string CategoryDisplayName { get; set; }
        /// <summary>
        /// The number of days used to select the links
        /// </summary>
        public int SortDays { get; set; }
        #endregion

        #region Overrides
        public override string Title
        {
            get
            {
                // Category must not be null; an empty Category means no category was chosen, so
                // the base title is kept.
                if (Category.Length == 0)
                    return base.Title;

                // Upcoming is detected by exact match against the localized resource text, not by
                // category id.
                if (CategoryDisplayName == Strings.Upcoming)
                    return "{0} | {1}".FormatWith(Strings.Upcoming, SiteSettings.Settings.Name);

                // Only the display name is HTML-encoded; resource strings and the site name go in
                // unchanged.
                return "{0} {1} | {2}".FormatWith(Strings.LinksOnCategory, CategoryDisplayName.HtmlEncode(), SiteSettings.Settings.Name);
            }
        }
        public override string MetaKeywords
        {
            get
            {
                // Upcoming and no-category pages keep the base keywords and description.
                if (CategoryDisplayName == Strings.Upcoming || Category.Length == 0)
                    return base.MetaKeywords;
                return CategoryDisplayName.HtmlEncode();
            }
        }
        public override string MetaDescription
        {
            get
            {
                if (CategoryDisplayName == Strings.Upcoming || Category.Length == 0)
                    return base.MetaDescription;
                return "{0} {1} {2}".FormatWith(SiteSettings.Settings.Content, Strings.ThisPageHasLinksAbout, CategoryDisplayName.HtmlEncode());
            }
        }
        #endregion
    }
}
