using Common.Core.Note;

namespace Common.Core.Awards
{
    public class AwardSCollectionModel : ICollectionModel
    {
        public AwardElement[] Awards { get; set; }
    }
}
