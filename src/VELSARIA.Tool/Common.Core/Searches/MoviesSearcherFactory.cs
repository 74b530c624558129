using Common.Core.Searches.Classifiers;

namespace Common.Core.Searches
{
    public class MoviesSearcherFactory : ISearcherFactory
    {
        private readonly ILevelItemSearchableClassifier _classifier;

        public MoviesSearcherFactory(ILevelItemSearchableClassifier classifier)
        {
            _classifier = classifier;
        }

        public ISearcher CreateSearcher(string query) => new Searcher(query, SearcherType.Movie, _classifier);
    }
}
