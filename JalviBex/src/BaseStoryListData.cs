namespace JalviBex
{
    /// <summary>
    /// The base of a story-list page's data; the page's code sets the values that derived pages
    /// may override.
    /// </summary>
    public class BaseStoryListData
    {
        #region Properties
        public virtual string Title { get; set; }

        public virtual string MetaKeywords { get; set; }

        public virtual string MetaDescription { get; set; }
        #endregion
    }
}
