/*
 * Prism events with typed payloads, letting views and services communicate through the event
 * aggregator without direct references. Each subscriber receives the payload type named in its
 * event class. The connection-problem event carries the message text that the default resolver
 * publishes when the service endpoint is missing.
 */
using Microsoft.Practices.Prism.Events;
using Models;

namespace Browser.Infrastructure
{
    public class ShowResultsEvent : CompositePresentationEvent<IResultsModel>
    {
    }

    public class BackToSearchEvent : CompositePresentationEvent<bool>
    {
    }

    public class BusyIndicatorEvent : CompositePresentationEvent<BusyIndicatorEventArgs> { }

    public class BusyIndicatorForResultsEvent : CompositePresentationEvent<BusyIndicatorEventArgs> { }

    /// <summary>
    /// Payload shared by both busy-indicator events: whether work is in progress and a description
    /// of the operation.
    /// </summary>
    public class BusyIndicatorEventArgs
    {
        public bool IamBusy { get; set; }

        public string Operation { get; set; }
    }

    public class SearchWithoutResultsMessageEvent : CompositePresentationEvent<bool>
    {
    }

    public class NoSeriesSelectedMessageEvent : CompositePresentationEvent<bool> { }

    public class EViewsConnectionProblemMessageEvent : CompositePresentationEvent<string> { }

    public class ImportToEViewsProblemMessageEvent : CompositePresentationEvent<string> { }

    public class EdxContextAccessProblemMessageEvent : CompositePresentationEvent<string> { }

    public class ShowHelpEvent : CompositePresentationEvent<int> { }

    public class TestEvent : CompositePresentationEvent<string> { }

}
