/*
 * Checks how DefaultEdxInteractionCallServiceResolver.OnAbort sorts exceptions: a plain
 * EndpointNotFoundException becomes one message on EViewsConnectionProblemMessageEvent, and other
 * exceptions are rethrown without publishing.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Browser.Infrastructure;
using Microsoft.Practices.Prism.Events;
using Xunit;

public class ResolverTests
{
    /// <summary>
    /// Derives from EndpointNotFoundException, so the test below shows that a subclass is rethrown
    /// rather than published.
    /// </summary>
    class PipeMissingException : EndpointNotFoundException { }

    [Fact]
    public void MissingEndpointIsPublishedAsAConnectionMessage()
    {
        var aggregator = new EventAggregator();
        var messages = new List<string>();
        // Passing the list's Add as the subscriber records every published message in order.
        aggregator.GetEvent<EViewsConnectionProblemMessageEvent>().Subscribe(messages.Add);

        new DefaultEdxInteractionCallServiceResolver(aggregator).OnAbort(new EndpointNotFoundException());

        Assert.Single(messages);
        Assert.StartsWith("Could not connect", messages[0]);
    }

    [Fact]
    public void AnyOtherExceptionIsRethrown()
    {
        var aggregator = new EventAggregator();
        var messages = new List<string>();
        aggregator.GetEvent<EViewsConnectionProblemMessageEvent>().Subscribe(messages.Add);
        var resolver = new DefaultEdxInteractionCallServiceResolver(aggregator);

        Assert.Throws<TimeoutException>(() => resolver.OnAbort(new TimeoutException()));
        Assert.Throws<PipeMissingException>(() => resolver.OnAbort(new PipeMissingException()));
        // No message may appear, since both exceptions were rethrown instead of published.
        Assert.Empty(messages);
    }
}
