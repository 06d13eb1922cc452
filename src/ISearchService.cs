/*
 * Search contract: run a query to get results, or count the matches for a keyword and selections.
 */
using Models;
using Models.Classification;

namespace Browser.Infrastructure
{
    public interface ISearchService
    {
        IResultsModel Search(ISearchModel query);

        ulong Count(string collectKeyword, SelectionsModel collectSelections);      
    }
}
