/*
 * Contract for loading a classification as an observable collection and for computing a target
 * classification's visible nodes from the current selections.
 */
using System.Collections.ObjectModel;
using Models.Classification;
using Models;

namespace Browser.Infrastructure {
    #region Interfaces

    public interface IClassificationLoaderService
    {
        ObservableCollection<ClassificationItemModel> GetClassificationModel(ClassificationName classificationId);

        SelectionModel CalculateVisibleNodes(SelectionsModel selections, ClassificationName target);
    }

    #endregion
}
