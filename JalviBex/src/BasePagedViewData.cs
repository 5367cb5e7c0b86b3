namespace JalviBex
{
    /// <summary>
    /// The base of a paged page's data.
    /// </summary>
    public class BasePagedViewData
    {
        #region Properties
        /// <summary>
        /// The number of items over all pages.
        /// </summary>
        public virtual int ItemCount { get; set; }
        #endregion
    }
}
