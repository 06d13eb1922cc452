/*
 * Callback contract that decides what happens when a proxy call aborts.
 */
using System.ServiceModel;
namespace Browser.Infrastructure
{
    public interface IEdxInteractionCallServiceResolver
    {
        void OnAbort(System.Exception ex);
    }
}
