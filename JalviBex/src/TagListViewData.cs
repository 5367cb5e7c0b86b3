/*
 * Carries a tag list plus its sort and query text into a paged view.
 */
using JalviBex.Model;

namespace JalviBex
{
    public class TagListViewData : BasePagedViewData
    {
        #region Properties
        public TagList Tags { get; set; }

        public string Sort { get; set; }

        public string Query { get; set; }
        #endregion

        #region Overrides
        public override int ItemCount
        {
            get
            {
                // Paging uses the list's total count, so Tags must be set before this is read.
                return Tags.TotalCount;
            }
        }
        #endregion
    }
}
