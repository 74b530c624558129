/*
 * Root object the award JSON is deserialized into, holding the award entries.
 */
using Common.Core.Note;

namespace Common.Core.Awards
{
    public class AwardsCollectionModel : ICollectionModel
    {
        public AwardElement[] Awards { get; set; }
    }
}
