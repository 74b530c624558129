// Stand-in for Evrifen.Teamcity.Loggers, the maker's logging library (not served): messages go to the NLog logger given.
namespace Evrifen.Teamcity.Loggers
{
    public interface IProviderLogger
    {
        void Info(string message);
    }
}
