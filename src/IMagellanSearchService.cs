using System.Collections;
using System.Collections.Generic;
using Models;
using Models.Classification;

namespace Browser.Infrastructure {
    /// <summary>
    /// The Magellan representation of the Browser Search Service.
    /// </summary>
    public interface IMagellanSearchService {

        IResultsModel Search(string keyword, SelectionsModel selections);

        /// <summary>
        /// Returns only a hit count for the keyword and selections, without building results.
        /// </summary>
        ulong Count(string keyword, SelectionsModel selections);

        /// <summary>
        /// Narrows an existing set of result ids by keywords; output is sorted.
        /// </summary>
        SortedSet<ulong> SearchInResults(ArrayList ids, string keywords);
    }
}
