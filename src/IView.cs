using Microsoft.Practices.Prism.Events;

namespace Browser.Infrastructure
{
    /// <summary>
    /// Interface to mark a class as a View
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Reference to that view's model
        /// </summary>
        IViewModel ViewModel { get; set; }
    }
}
