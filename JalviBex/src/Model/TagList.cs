using System.Collections.Generic;

namespace JalviBex.Model
{
    /// <summary>
    /// One page of tag names.
    /// </summary>
    public class TagList : List<string>
    {
        /// <summary>
        /// The number of tags over all pages.
        /// </summary>
        public int TotalCount { get; set; }
    }
}
