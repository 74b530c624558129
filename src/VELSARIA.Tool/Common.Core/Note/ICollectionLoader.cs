namespace Common.Core.Note
{
    public enum CollectionLoaderType
    {
        Award,
        Category
    }

    /// <summary>
    /// SetPathFile must run before GetImage; it returns the loader for chaining.
    /// </summary>
    public interface ICollectionLoader
    {
        string            GetImage(string                   name);
        ICollectionLoader SetPathFile(string                pathFile);
    }
}
