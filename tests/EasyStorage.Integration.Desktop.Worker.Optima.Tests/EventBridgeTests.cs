/*
 * Tests the event providers that turn connection-point callbacks into .NET events, using a managed
 * object in place of the engine's COM event source. Each test wraps the source in a provider,
 * attaches handlers, raises callbacks on every advised sink, removes one handler and raises again.
 * The tests check three things: the provider asks for the connection point of the right event
 * interface by its GUID, each attached handler is advised as its own sink, and only the removed
 * handler's sink is unadvised.
 */
using System.Runtime.InteropServices.ComTypes;
using MelnoRio;
using Xunit;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

public class EventBridgeTests
{
    /// <summary>
    /// A managed event source with one connection point, standing where the engine's COM object
    /// would be.
    /// </summary>
    private class ConnectionPointSource : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// Maps each cookie to its sink; Unadvise removes by cookie, so the count shows how many
        /// handlers are still attached.
        /// </summary>
        public readonly Dictionary<int, object> Sinks = [];
        public Guid RequestedInterface;
        /// <summary>
        /// Starts at 1 and only grows, so every Advise hands out a cookie different from all
        /// earlier ones, even after removals.
        /// </summary>
        private int _nextCookie = 1;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // Recorded so the tests can check which event interface the provider asked for.
            RequestedInterface = riid;
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = _nextCookie++;
            Sinks[pdwCookie] = pUnkSink;
        }

        public void Unadvise(int dwCookie) => Sinks.Remove(dwCookie);

        public void Raise<T>(Action<T> callback)
        {
            // Copied to a list first, so a callback that detaches a handler cannot change the
            // dictionary while it is being enumerated; every sink must implement T or the cast
            // throws.
            foreach (var sink in Sinks.Values.ToList())
                callback((T)sink);
        }

        /// <summary>
        /// The providers are expected not to call these members, so any call ends the test with
        /// NotSupportedException.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }

    [Fact]
    public void LogoutEventReachesEachAttachedHandlerUntilItIsRemoved()
    {
        var source = new ConnectionPointSource();
        ILogoutEvent_Event events = new ILogoutEvent_EventProvider(source);
        int first = 0, second = 0;
        ILogoutEvent_OnLogoutEventEventHandler firstHandler = () => first++;

        events.OnLogoutEvent += firstHandler;
        events.OnLogoutEvent += () => second++;
        Assert.Equal(2, source.Sinks.Count);
        source.Raise<ILogoutEvent>(sink => sink.OnLogoutEvent());
        events.OnLogoutEvent -= firstHandler;
        // Only the second handler is still attached here, so the counts end at one for first and
        // two for second.
        source.Raise<ILogoutEvent>(sink => sink.OnLogoutEvent());

        Assert.Equal(typeof(ILogoutEvent).GUID, source.RequestedInterface);
        Assert.Equal((1, 2), (first, second));
        Assert.Single(source.Sinks);
    }

    [Fact]
    public void CollectionEventsGoOnlyToTheirOwnHandlers()
    {
        var source = new ConnectionPointSource();
        _ICollectionEvents_Event events = new _ICollectionEvents_EventProvider(source);
        var added = new List<object>();
        var updates = 0;
        _ICollectionEvents_ObjectAddedEventHandler addedHandler = added.Add;

        events.ObjectAdded += addedHandler;
        events.UpdateCollection += () => updates++;
        source.Raise<_ICollectionEvents>(sink => sink.ObjectAdded("doc"));
        source.Raise<_ICollectionEvents>(sink => sink.UpdateCollection());
        events.ObjectAdded -= addedHandler;
        // After removal, "later" reaches no handler, so the list holds only "doc" and the one
        // remaining sink is the UpdateCollection handler's.
        source.Raise<_ICollectionEvents>(sink => sink.ObjectAdded("later"));

        Assert.Equal(typeof(_ICollectionEvents).GUID, source.RequestedInterface);
        Assert.Equal(["doc"], added);
        Assert.Equal(1, updates);
        Assert.Single(source.Sinks);
    }
}
