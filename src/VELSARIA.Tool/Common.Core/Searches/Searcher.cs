using System.Collections.Generic;
using System.Linq;
using Common.Core.Searches.Classifiers;
using Common.Datas;
using Common.SharedObject;
using Common.SharedObject.Persons;

namespace Common.Core.Searches
{
    public class Searcher : ISearcher
    {
        private readonly string                         _query;
        private readonly SearcherType                   _type;
        private readonly ILevelItemSearchableClassifier _classifier;
        private          List<Data>                     _results = new List<Data>();

        public Searcher(string query, SearcherType type, ILevelItemSearchableClassifier classifier)
        {
            _query      = query.Trim().ToLower();
            _type       = type;
            _classifier = classifier;
        }

        public ISearcher Search()
        {
            var items = new List<ILevelItemSearchable>();

            if(_type != SearcherType.Person)
            {
                items.AddRange(MongoContext.Instance.CinemaFactory.FindByName(_query));
            }

            if(_type != SearcherType.Movie)
            {
                items.AddRange(MongoContext.Instance.PersonFactory.FindByName(_query));
            }

            _results = _classifier.GetHighLevels(items, _query)
                                  .Concat(_classifier.GetMiddleLevels(items, _query))
                                  .Concat(_classifier.GetLowLevels(items, _query))
                                  .Cast<Data>()
                                  .ToList();
            return this;
        }

        public List<Data> GetResults() => _results;
    }
}
