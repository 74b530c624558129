namespace Common.Providers.Movies
{
    public interface IMoviesProvider
    {
    }
}
