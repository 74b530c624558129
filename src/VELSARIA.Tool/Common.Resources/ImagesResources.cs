namespace Common.Resources
{
    public static class ImagesResources
    {
        public const string DefaultAward    = "Images/Awards/default.png";
        public const string AwardsDirectory = "Images/Awards/";
        public const string MovieCategories = "Images/Categories/";
    }
}
