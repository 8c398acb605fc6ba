using AxBeltaFen;
using Xunit;

namespace CyneVia.Tests
{
    public class PlayerControlEventsTests
    {
        [Fact]
        public void MulticasterRaisesTheControlsEventWithTheControlAsSender()
        {
            AxMIMEVELPlayerAX control = new AxMIMEVELPlayerAX();
            object sender = null;
            _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEvent got = null;
            control.MIMEVELClientMIMEVELEvent += (s, e) => { sender = s; got = e; };
            bool other = false;
            control.MIMEVELClientPlayStateChange += (s, e) => other = true;

            // Raw arguments become one event args object raised with the control as sender;
            // handlers of other events must stay silent.
            new AxMIMEVELPlayerAXEventMulticaster(control).MIMEVELClientMIMEVELEvent(3, -7, "no licence");

            Assert.Same(control, sender);
            Assert.Equal(3, got.nMIMEVELType);
            Assert.Equal(-7, got.nMIMEVELError);
            Assert.Equal("no licence", got.pchMessage);
            Assert.False(other);
        }
    }
}
