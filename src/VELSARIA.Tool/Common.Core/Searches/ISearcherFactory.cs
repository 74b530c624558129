/*
 * Names the search kinds and the contract for creating a searcher for a query.
 */
namespace Common.Core.Searches
{
    public enum SearcherType
    {
        Global,
        Movie,
        Person
    }

    public interface ISearcherFactory
    {
        ISearcher CreateSearcher(string query);
    }
}
