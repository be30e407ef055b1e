/*
 * Starts a CameraServer on a free local port with the account admin and secret, connects a
 * SOAPManager to its device service, and checks which moves the server records for each panTilt
 * code. Codes 1 to 4 each give one move followed by stop, codes 0 and 5 give none, and a wrong
 * password leaves the manager's OnvifControl uninitialised. Initialised is read from the manager's
 * private control field through TestSupport.Get.
 */
using System.Net;
using System.Net.Sockets;
using OnvifCamera;
using OnvifLibrary;
using Xunit;

namespace NorriLia.Tests
{
    /// <summary>
    /// SOAPManager moving the camera stand-in, started in-process on a free port, through the
    /// OnvifLibrary replacement.
    /// </summary>
    public class OnvifTests
    {
        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped so CameraServer can
            // bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static SOAPManager Connect(int port, string password, string scheme = "http")
        {
            var manager = new SOAPManager(scheme + "://127.0.0.1:" + port + "/onvif/device_service", "admin", password);
            // connect runs before any move, so each test starts with the control set up, or failed
            // to set up when the password is wrong.
            manager.connect();
            return manager;
        }

        [Fact]
        public void CodesOneToFourMoveDownUpRightLeftEachThenStop()
        {
            int port = FreePort();
            using (var camera = new CameraServer(port, "admin", "secret"))
            {
                SOAPManager manager = Connect(port, "secret");
                for (int code = 1; code <= 4; code++) manager.panTilt(code);

                // Each code gives its move followed by a stop: 1 down, 2 up, 3 right, 4 left.
                Assert.Equal(new[] { "down", "stop", "up", "stop", "right", "stop", "left", "stop" }, camera.Moves);
            }
        }

        [Fact]
        public void ASecureSchemeUrlStillReachesTheHost()
        {
            int port = FreePort();
            using (var camera = new CameraServer(port, "admin", "secret"))
            {
                // Only the scheme in the url differs, and the move still reaches the server on the
                // same host and port.
                Connect(port, "secret", "https").panTilt(2);

                Assert.Equal(new[] { "up", "stop" }, camera.Moves);
            }
        }

        [Fact]
        public void CodesOutsideOneToFourMoveNothing()
        {
            int port = FreePort();
            using (var camera = new CameraServer(port, "admin", "secret"))
            {
                SOAPManager manager = Connect(port, "secret");
                manager.panTilt(0);
                manager.panTilt(5);

                // Initialised being true shows the connection worked, so the empty move list comes
                // from the codes alone.
                Assert.True(TestSupport.Get<OnvifControl>(manager, "control").Initialised);
                Assert.Empty(camera.Moves);
            }
        }

        [Fact]
        public void WrongPasswordLeavesControlUninitialisedAndMovesNothing()
        {
            int port = FreePort();
            using (var camera = new CameraServer(port, "admin", "secret"))
            {
                SOAPManager manager = Connect(port, "wrong");
                manager.panTilt(2);

                Assert.False(TestSupport.Get<OnvifControl>(manager, "control").Initialised);
                Assert.Empty(camera.Moves);
            }
        }
    }
}
