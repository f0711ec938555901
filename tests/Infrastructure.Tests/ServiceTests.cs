/*
 * Exercises the web-service layer against the in-process server: a ping round trip, the defaults
 * applied for an empty URL, and how connection and service failures map to domain exceptions.
 */
using System.Net;
using System.Net.Sockets;
using Domain.Base.Exceptions;
using Infrastructure.Data.WS.Debug;
using Infrastructure.Data.WS.Utils;
using LSOmniServicePCL;
using Xunit;

namespace Infrastructure.Tests
{
    [Collection("Omni server")]
    public class ServiceTests
    {
        readonly string url;

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts at the fixture URL again after
        /// another test changed the process-wide settings.
        /// </summary>
        public ServiceTests(OmniServerFixture server)
        {
            url = server.Url;
            Utils.InitWebService("test-device", url);
        }

        [Fact]
        public void PingAnswers()
        {
            Assert.Equal("PONG", new DebugRepository().Ping());
        }

        [Fact]
        public void EmptyUrlMeansTheDefaultService()
        {
            Utils.InitWebService("test-device", "");

            Assert.Equal(Utils.DefaultUrl, ConfigStatic.Url);
            Assert.Equal(10, ConfigStatic.Timeout);
            Assert.Equal("en", ConfigStatic.LanguageCode);
            Assert.Equal("test-device", ConfigStatic.UniqueDeviceId);
        }

        [Fact]
        public void FailuresBecomeDomainExceptions()
        {
            // Binding port 0 lets the OS pick a free port; stopping the listener leaves it closed,
            // so the connection below is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Utils.InitWebService("test-device", "http://127.0.0.1:" + closedPort + "/OmniService/json.svc");
            Assert.Throws<NetworkException>(() => new DebugRepository().Ping());

            // Here the server is reachable but the path is wrong, which must surface as
            // GenericException rather than NetworkException.
            Utils.InitWebService("test-device", url + "/nowhere");
            Assert.Throws<GenericException>(() => new DebugRepository().Ping());
        }
    }
}
