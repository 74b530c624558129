using Common.Core.Searches.Classifiers;

namespace Common.Core.Searches
{
    public class GlobalSearcherFactory : ISearcherFactory
    {
        private readonly ILevelItemSearchableClassifier _classifier;

        public GlobalSearcherFactory(ILevelItemSearchableClassifier classifier)
        {
            _classifier = classifier;
        }

        public ISearcher CreateSearcher(string query) => new Searcher(query, SearcherType.Global, _classifier);
    }
}
