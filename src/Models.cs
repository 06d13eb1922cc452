/*
 * Declares two interfaces, three classes and one enum across two namespaces, each with an empty
 * body.
 */
namespace Models
{
    public interface IResultsModel { }

    public interface ISearchModel { }

    public class SelectionsModel { }

    public class SelectionModel { }
}

namespace Models.Classification
{
    public class ClassificationItemModel { }

    public enum ClassificationName { }
}
