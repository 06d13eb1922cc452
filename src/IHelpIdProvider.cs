/*
 * Exposes the help topic ID of whatever implements it.
 */
namespace Browser.Infrastructure
{
    public interface IHelpIdProvider
    {
        int HelpId { get; }
    }
}
