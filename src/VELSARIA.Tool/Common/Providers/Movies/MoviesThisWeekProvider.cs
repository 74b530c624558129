namespace Common.Providers.Movies
{
    public class MoviesThisWeekProvider : IMoviesScheduledProvider
    {
    }
}
