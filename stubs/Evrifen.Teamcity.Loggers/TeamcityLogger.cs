// Stand-in for Evrifen.Teamcity.Loggers, the maker's logging library (not served): messages go to the NLog logger given.
using NLog;

namespace Evrifen.Teamcity.Loggers
{
    public class TeamcityLogger : IProviderLogger
    {
        private readonly Logger _logger;

        public TeamcityLogger(Logger logger)
        {
            _logger = logger;
        }

        public void Info(string message) => _logger.Info(message);
    }
}
