namespace Common.Providers.Movies
{
    public enum MoviesScheduledProviderType
    {
        AlwaysProjected,
        ThisWeek
    }
}
