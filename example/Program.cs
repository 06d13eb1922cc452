using System;
using Browser.Infrastructure;
using Microsoft.Practices.Prism.Events;

namespace Example
{
    /// <summary>
    /// Joins the library as the browser's start-up does and makes two calls to the host program.
    /// </summary>
    class Program
    {
        static void Main()
        {
            IEventAggregator eventAggregator = new EventAggregator();
            eventAggregator.GetEvent<EViewsConnectionProblemMessageEvent>().Subscribe(Console.WriteLine);

            var proxy = new EdxInteractionServiceProxy(new DefaultEdxInteractionCallServiceResolver(eventAggregator));
            Console.WriteLine("Test() returned: " + proxy.Test());
            Console.WriteLine("GetMnemonicPreference() returned: " + ((object)proxy.GetMnemonicPreference() ?? "null"));
        }
    }
}
