using Microsoft.Practices.Prism.Events;

namespace Browser.Infrastructure
{
    /// <summary>
    /// The interface for the basis of all view models
    /// </summary>
    public interface IViewModel
    {
        /// <summary>
        /// Reference to that ViewModel's view
        /// </summary>
        IView View { get; set; }
    }
}
