/*
 * Tests DeviceConnection through a StandInDevice subclass that exposes its protected members. The
 * tests cover the connection events, error strings, logging, the ZK formatting helpers and the
 * buffer timer interval. Each test builds its own device, and the log test sends the log4net
 * repository of the StandInDevice assembly into an in-memory appender.
 */
using System;
using System.Collections;
using System.Linq;
using DeviceConnections;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;

namespace DeviceConnections.Tests
{
    public class DeviceConnectionTests
    {
        /// <summary>
        /// Stand-in device exposing DeviceConnection's protected members.
        /// </summary>
        private class ExposedDevice : StandInDevice
        {
            /// <summary>
            /// The id "7" is the value that both connection events are expected to report.
            /// </summary>
            public ExposedDevice()
                : base("7", "Gate", "Lobby", "127.0.0.1", 4370, true, "", "", true, true, false, true, true, false, 0)
            { }

            /// <summary>
            /// Calls the protected raiser directly, so a test can fire the card event without any
            /// device traffic.
            /// </summary>
            public void RaiseCardVerifyKimaldi(CardVerifyKimaldiEventArgs events) { CardVerifyKimaldi(this, events); }

            public string UnlockingDoorMessage()
            {
                // _lastError is set just before GetStringFromLastError is called, which is the
                // same order NotSupported uses.
                _lastError = LastError.Error_UnlockingDoor;
                return GetStringFromLastError();
            }

            public void Log(string message) { LogMessage(message); }

            public void Log(string message, Exception ex) { LogMessage(message, ex); }

            public string TimeString(DateTime time) { return ConvertTimeToString(time); }

            public string ZKList(ArrayList list) { return GetZKListFormatedString(list); }
        }

        [Fact]
        public void ConnectAndDisconnectRaiseEventsWithDeviceAndId()
        {
            ExposedDevice device = new ExposedDevice();
            object connectSender = null, disconnectSender = null;
            string connectId = null, disconnectId = null;
            device.OnConnect += (sender, deviceID) => { connectSender = sender; connectId = deviceID; };
            device.OnDisconnect += (sender, deviceID) => { disconnectSender = sender; disconnectId = deviceID; };

            Assert.True(device.ConnectEthernet());
            Assert.True(device.CheckConnection());
            Assert.Same(device, connectSender);
            Assert.Equal("7", connectId);
            // Connecting must not fire OnDisconnect, so its id stays null until Disconnect is
            // called.
            Assert.Null(disconnectId);

            Assert.True(device.Disconnect());
            Assert.False(device.CheckConnection());
            Assert.Same(device, disconnectSender);
            Assert.Equal("7", disconnectId);
        }

        [Fact]
        public void RaiseHandsSubscriberItsEventDataAndSkipsWhenNoneSubscribed()
        {
            ExposedDevice device = new ExposedDevice();
            CardVerifyKimaldiEventArgs card = new CardVerifyKimaldiEventArgs("7", "Gate", "127.0.0.1", DeviceConnection.DoorTypeKimaldi.TTL_0, "123456", "", "7");
            // No handler is subscribed yet, so this raise must simply return without throwing.
            device.RaiseCardVerifyKimaldi(card);

            CardVerifyKimaldiEventArgs received = null;
            device.OnVerifyCardKimaldi += (sender, events) => received = events;
            device.RaiseCardVerifyKimaldi(card);

            // The test uses Same rather than Equal because the handler must get the very object
            // passed to the raiser.
            Assert.Same(card, received);
        }

        [Fact]
        public void LastErrorStringNamesTheError()
        {
            ExposedDevice device = new ExposedDevice();

            Assert.False(device.Beep(100));
            Assert.Equal("Funcionalidade não suportada!", device.LastErrorString);
            Assert.Equal("Erro ao abrir a porta!", device.UnlockingDoorMessage());
        }

        [Fact]
        public void LogMessageReachesLog4net()
        {
            MemoryAppender appender = new MemoryAppender();
            // The appender is attached to the repository of the StandInDevice assembly. Single
            // below then requires each message to appear exactly once.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(StandInDevice).Assembly), appender);
            ExposedDevice device = new ExposedDevice();
            InvalidOperationException failure = new InvalidOperationException("door jammed");

            device.Log("reading logs");
            device.Log("reading failed", failure);

            LoggingEvent[] events = appender.GetEvents();
            LoggingEvent debug = events.Single(e => e.RenderedMessage == "reading logs");
            LoggingEvent error = events.Single(e => e.RenderedMessage == "reading failed");
            // The overload without an exception is expected to log at Debug. The overload with one
            // is expected to log at Error and to carry the same exception instance.
            Assert.Equal(Level.Debug, debug.Level);
            Assert.Equal(Level.Error, error.Level);
            Assert.Same(failure, error.ExceptionObject);
        }

        [Fact]
        public void ZKHelpersFormatTimeAndLists()
        {
            ExposedDevice device = new ExposedDevice();

            // The time becomes HHmmss and the date is left out, so 08:30:05 gives 083005.
            Assert.Equal("083005", device.TimeString(new DateTime(2026, 12, 10, 8, 30, 5)));
            // Items are joined by colons with no trailing separator, and an empty list gives an
            // empty string.
            Assert.Equal("1:22:333", device.ZKList(new ArrayList { 1, 22, 333 }));
            Assert.Equal("", device.ZKList(new ArrayList()));
        }

        [Fact]
        public void TimerBufferIntervalFallsBackTo1000()
        {
            ExposedDevice device = new ExposedDevice();

            // Setting 0 reads back as 1000, while a value of 250 is kept as set.
            device.TimerBufferInterval = 0;
            Assert.Equal(1000, device.TimerBufferInterval);
            device.TimerBufferInterval = 250;
            Assert.Equal(250, device.TimerBufferInterval);
        }
    }
}
