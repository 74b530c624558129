namespace Common.Providers.Movies
{
    public class MoviesProvider : IMoviesProvider
    {
    }
}
