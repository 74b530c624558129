using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.Searches;
using Common.Core.Searches.Classifiers;
using Common.Datas;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Persons;
using Unity;
using Xunit;

namespace Velsaria.Tests
{
    public class SearchTests
    {
        [Fact]
        public void Classifier_SplitsItemsIntoHighMiddleAndLowLevels()
        {
            // The three items differ in casing, trailing letters and whether an image is set, and
            // the assertions below fix which level each one must land in.
            var high       = new Cinema { Name = "The ALIEN", Poster = "alien.jpg" };
            var middle     = new Person { Name = "Aliens", Photo = "aliens.jpg" };
            var low        = new Cinema { Name = "Alien" };
            var items      = new List<ILevelItemSearchable> { high, middle, low };
            var classifier = new LevelItemSearchableClassifier();

            Assert.Equal(new[] { high }, classifier.GetHighLevels(items, "alien"));
            Assert.Equal(new[] { middle }, classifier.GetMiddleLevels(items, "alien"));
            Assert.Equal(new[] { low }, classifier.GetLowLevels(items, "alien"));
            // The expected pertinence values are 3 for high, 1 for middle and 0 for low.
            Assert.Equal(new[] { 3, 1, 0 }, new[] { high.SearchPertinence, middle.SearchPertinence, low.SearchPertinence });
        }

        [Fact]
        public void Search_FindsStoredNamesContainingTheQuery_ByLevel_OfTheFactoryKind()
        {
            MongoStub.Start();
            MongoContext.Instance.CinemaFactory.Collection.InsertMany(new[] { new Cinema { Id = "search-1", Name = "Alien Covenant", Poster = "covenant.jpg" }, new Cinema { Id = "search-3", Name = "The Alien" } });
            // "Ridley Scott" does not contain the query, so the expected results never include
            // search-4.
            MongoContext.Instance.PersonFactory.Collection.InsertMany(new[] { new Person { Id = "search-2", Name = "Alienor Martin", Photo = "alienor.jpg" }, new Person { Id = "search-4", Name = "Ridley Scott", Photo = "ridley.jpg" } });
            var container = UnityContainerCommonBehavior.GetConfiguredContainer();

            // The padded, upper-case query is expected to match the same names as "alien".
            var results = container.Resolve<ISearcherFactory>(SearcherType.Global.ToString()).CreateSearcher(" ALIEN ").Search().GetResults();

            // Expected results mix cinemas and persons, ordered by level rather than by kind.
            Assert.Equal(new[] { "search-1", "search-2", "search-3" }, results.Select(a => a.Id));
            Assert.Equal(new[] { 3, 1, 0 }, results.Select(a => a.SearchPertinence));
            Assert.Equal(new[] { "search-1", "search-3" }, container.Resolve<ISearcherFactory>(SearcherType.Movie.ToString()).CreateSearcher("alien").Search().GetResults().Select(a => a.Id));
            Assert.Equal(new[] { "search-2" }, container.Resolve<ISearcherFactory>(SearcherType.Person.ToString()).CreateSearcher("alien").Search().GetResults().Select(a => a.Id));
        }
    }
}
