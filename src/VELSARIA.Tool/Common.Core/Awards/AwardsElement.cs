/*
 * Wrapper for an award entry, holding the award's name and image file name.
 */
namespace Common.Core.Awards
{
    public class AwardElement
    {
        public AwardItem Award { get; set; }
    }

    public class AwardItem
    {
        public string Name  { get; set; }
        public string Image { get; set; }
    }
}
