/*
 * Checks that EdxInteractionServiceProxy returns default values instead of throwing when no host
 * answers on the pipe.
 */
using System;
using System.Collections.Generic;
using Browser.Infrastructure;
using GARRALIN.DataInsight.Database.Edx.Contracts;
using Microsoft.Practices.Prism.Events;
using Xunit;

public class ProxyTests
{
    /// <summary>
    /// Stores every exception passed to OnAbort in order, so a test can count how many failures the
    /// proxy reported.
    /// </summary>
    class RecordingResolver : IEdxInteractionCallServiceResolver
    {
        public readonly List<Exception> Seen = new List<Exception>();
        public void OnAbort(Exception ex) { Seen.Add(ex); }
    }

    [Fact]
    public void EachCallWithNothingOnThePipeReturnsTheDefaultAndReportsOnce()
    {
        var resolver = new RecordingResolver();
        var proxy = new EdxInteractionServiceProxy(resolver);

        // Each failed call should report exactly once: Test returns 0 with one exception seen,
        // then GetMnemonicPreference returns null and the count reaches two.
        Assert.Equal(0L, proxy.Test());
        Assert.Single(resolver.Seen);
        Assert.Null(proxy.GetMnemonicPreference());
        Assert.Equal(2, resolver.Seen.Count);
    }

    [Fact]
    public void NoCallThrowsWithTheShippedResolvers()
    {
        var resolvers = new IEdxInteractionCallServiceResolver[]
        {
            new DoNothingEdxInteractionCallServiceResolver(),
            new DefaultEdxInteractionCallServiceResolver(new EventAggregator())
        };
        // Runs all five proxy calls against both resolvers, expecting 0 or null from each.
        foreach (var resolver in resolvers)
        {
            var proxy = new EdxInteractionServiceProxy(resolver);
            Assert.Equal(0L, proxy.Test());
            Assert.Null(proxy.LoadSeries(new List<EViewsTimeSeriesDTO> { new EViewsTimeSeriesDTO() }));
            // ShowDatabase returns nothing, so this call passes as long as it does not throw.
            proxy.ShowDatabase();
            Assert.Null(proxy.SetMnemonicPreference(new MnemonicPreference()));
            Assert.Null(proxy.GetMnemonicPreference());
        }
    }
}
