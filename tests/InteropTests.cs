using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using BeltaFen;
using Xunit;

namespace CyneVia.Tests
{
    /// <summary>
    /// The BeltaFen sink helper and event provider, reached here through a managed connection point
    /// in place of the control's.
    /// </summary>
    public class InteropTests
    {
        /// <summary>
        /// One object serves as both container and point, counting lookups and keeping advised
        /// sinks by cookie.
        /// </summary>
        class ConnectionPoint : IConnectionPoint, IConnectionPointContainer
        {
            public int Lookups;
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            int next;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                // Any other interface id fails the test, so the provider must ask for the events
                // interface.
                Assert.Equal(typeof(_DUDRMPlayerAXEvents).GUID, riid);
                Lookups++;
                ppCP = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                // Cookies start at 1 and are never reused, so each sink has its own key.
                pdwCookie = ++next;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                // Unadvising an unknown or already removed cookie fails the test.
                Assert.True(Sinks.Remove(dwCookie));
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
        }

        static _DUDRMPlayerAXEvents_Event Provider(ConnectionPoint control)
        {
            // The provider type isn't public, so it is found by name and built through reflection
            // with the container as its only argument.
            Type provider = typeof(_DUDRMPlayerAXEvents).Assembly.GetType("BeltaFen._DUDRMPlayerAXEvents_EventProvider");
            return (_DUDRMPlayerAXEvents_Event)Activator.CreateInstance(provider, control);
        }

        [Fact]
        public void SinkHelperHandsANotificationToItsDelegateAndDropsOneWithNone()
        {
            // The constructor isn't public, hence nonPublic true.
            _DUDRMPlayerAXEvents_SinkHelper sink = (_DUDRMPlayerAXEvents_SinkHelper)Activator.CreateInstance(typeof(_DUDRMPlayerAXEvents_SinkHelper), true);
            string got = null;
            sink.m_MIMEVELClientBufferStateChangeDelegate = (state, description) => got = state + " " + description;

            sink.MIMEVELClientBufferStateChange(2, "buffering");
            // No delegate is set for play state, so this call must return without throwing and
            // without touching got.
            sink.MIMEVELClientPlayStateChange(1);

            Assert.Equal("2 buffering", got);
        }

        [Fact]
        public void ProviderAdvisesOneSinkPerAddAndRemoveDetachesOnlyTheMatchingOne()
        {
            ConnectionPoint control = new ConnectionPoint();
            _DUDRMPlayerAXEvents_Event events = Provider(control);
            List<string> got = new List<string>();
            _DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler down = state => got.Add("down " + state);
            _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler play = state => got.Add("play " + state);

            events.add_UDRMUGDownState(down);
            events.add_UDRMUGDownState(down);
            events.add_MIMEVELClientPlayStateChange(play);
            // Each add advises a sink of its own, even for the same delegate twice, yet the
            // container is looked up once: 1 lookup, 3 sinks.
            Assert.Equal(1, control.Lookups);
            Assert.Equal(3, control.Sinks.Count);
            // Every sink gets both notifications but forwards only its own kind, so two "down"
            // entries and one "play".
            foreach (_DUDRMPlayerAXEvents sink in control.Sinks.Values)
            {
                sink.UDRMUGDownState(7);
                sink.MIMEVELClientPlayStateChange(3);
            }
            Assert.Equal(new[] { "down 7", "down 7", "play 3" }, got);

            // A delegate never added removes nothing; the count drops to 2 only with the next
            // line.
            events.remove_MIMEVELClientPlayStateChange(state => { });
            events.remove_UDRMUGDownState(down);
            Assert.Equal(2, control.Sinks.Count);
            events.remove_MIMEVELClientPlayStateChange(play);
            Assert.Single(control.Sinks);
            got.Clear();
            foreach (_DUDRMPlayerAXEvents sink in control.Sinks.Values)
                sink.UDRMUGDownState(8);
            // One of the two down sinks is left, so 8 arrives once.
            Assert.Equal(new[] { "down 8" }, got);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkAndALaterAddConnectsAfresh()
        {
            ConnectionPoint control = new ConnectionPoint();
            _DUDRMPlayerAXEvents_Event events = Provider(control);
            events.add_UDRMUGDownState(state => { });
            events.add_MIMEVELClientMouseMove((flag, x, y) => { });

            ((IDisposable)events).Dispose();
            Assert.Empty(control.Sinks);

            events.add_UDRMUGDownState(state => { });
            // After Dispose the next add looks the point up again: a second lookup and one new
            // sink.
            Assert.Equal(2, control.Lookups);
            Assert.Single(control.Sinks);
        }
    }
}
