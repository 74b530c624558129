using Common.Core.Searches.Classifiers;

namespace Common.Core.Searches
{
    public class PersonsSearcherFactory : ISearcherFactory
    {
        private readonly ILevelItemSearchableClassifier _classifier;

        public PersonsSearcherFactory(ILevelItemSearchableClassifier classifier)
        {
            _classifier = classifier;
        }

        public ISearcher CreateSearcher(string query) => new Searcher(query, SearcherType.Person, _classifier);
    }
}
