namespace Common.Providers.Movies
{
    public class MoviesAlwaysProjectedProvider : IMoviesScheduledProvider
    {
    }
}
