/*
 * Turns failed service calls into user messages: when the named-pipe endpoint cannot be found, it
 * publishes a connection-problem event with a fixed text through the event aggregator, and it
 * rethrows every other exception.
 */
using Microsoft.Practices.Prism.Events;
using System;
using System.ServiceModel;
namespace Browser.Infrastructure
{
    public class DefaultEdxInteractionCallServiceResolver : IEdxInteractionCallServiceResolver
    {
        private IEventAggregator _eventAggregator;

        public DefaultEdxInteractionCallServiceResolver(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        public void OnAbort(Exception ex)
        {
            // The exact type comparison means classes derived from EndpointNotFoundException fall
            // through to the rethrow.
            if (ex.GetType() == typeof(EndpointNotFoundException))
            {
                _eventAggregator.GetEvent<EViewsConnectionProblemMessageEvent>().Publish("Could not connect to GARRALIN Global Insight Database in EViews.\nPlease make sure that GARRALIN Global Insight Database is opened and Browse clicked in EViews.");
            }
            else
            {
                throw ex;
            }
        }
    }
}
