namespace Common.Providers.Movies
{
    public interface IMoviesScheduledProvider
    {
    }
}
