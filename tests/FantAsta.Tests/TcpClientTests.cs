/*
 * Tests MicroTcpClient.SimpleTcpClient against loopback TcpListeners bound to free ports. The
 * tests cover connecting and its failures, the SendReceiveBytes overloads, receive timeouts,
 * StopReceive, discarding data already buffered, the static SendTcpCommand and noticing a closed
 * peer. Failures surface as a plain Exception whose Message is one of the texts "NonConnected",
 * "Timeout", "NonInializedNull" or "ReceiveTimeout". Server sides run on Task.Run threads so the
 * client calls can block on the test thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MicroTcpClient;
using Xunit;

namespace FantAsta.Tests
{
    public class TcpClientTests
    {
        /// <summary>
        /// Binding to port 0 makes the system choose a free port, and Porta reads back which one.
        /// </summary>
        static TcpListener Ascolta()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            return l;
        }

        static int Porta(TcpListener l) { return ((IPEndPoint)l.LocalEndpoint).Port; }

        static string Testo(byte[] b) { return Encoding.ASCII.GetString(b); }

        static byte[] Byte(string s) { return Encoding.ASCII.GetBytes(s); }

        [Fact]
        public void Connect_APortaChiusaNonConnette_EConTimeoutLancia()
        {
            // Starting and then stopping a listener yields a port where nothing is listening.
            TcpListener l = Ascolta();
            int chiusa = Porta(l);
            l.Stop();
            var c = new SimpleTcpClient();
            // A refused connection does not throw; the client simply stays unconnected, so later
            // sends fail with "NonConnected".
            c.Connect("127.0.0.1", chiusa, 2000);
            Assert.False(c.IsConnected);
            Assert.Equal("NonConnected", Assert.Throws<Exception>(() => c.SendReceiveBytes(Byte("x"))).Message);
            // A zero timeout makes Connect throw "Timeout" instead of returning quietly.
            Assert.Equal("Timeout", Assert.Throws<Exception>(() => c.Connect("localhost", chiusa, 0)).Message);
            // Receiving on a client that never connected fails with its own message.
            Assert.Equal("NonInializedNull", Assert.Throws<Exception>(() => new SimpleTcpClient().ReceiveBytes(10)).Message);
        }

        [Fact]
        public void SendReceiveBytes_InOgniForma_RiceveLaRisposta()
        {
            TcpListener l = Ascolta();
            // Echo server: each chunk read is sent back prefixed with "R:" until the client closes
            // the connection.
            Task.Run(() =>
            {
                using (TcpClient s = l.AcceptTcpClient())
                {
                    var buf = new byte[256];
                    int n;
                    while ((n = s.GetStream().Read(buf, 0, buf.Length)) > 0)
                        s.GetStream().Write(Byte("R:" + Encoding.ASCII.GetString(buf, 0, n)));
                }
            });
            var c = new SimpleTcpClient();
            c.Connect("127.0.0.1", Porta(l), 2000);
            Assert.Equal("R:uno", Testo(c.SendReceiveBytes(Byte("uno"))));
            // The overloads with extra numeric arguments are expected to give the same reply as
            // the plain form.
            Assert.Equal("R:due", Testo(c.SendReceiveBytes(Byte("due"), 1000, 2000)));
            Assert.Equal("R:tre", Testo(c.SendReceiveBytes(Byte("tre"), 1000, 3000, 100)));
            c.Disconnect();
            Assert.False(c.IsConnected);
            l.Stop();
        }

        [Fact]
        public void ReceiveBytes_SenzaDatiScade_EStopReceiveRestituisceQuelloCheHa()
        {
            TcpListener l = Ascolta();
            var c = new SimpleTcpClient();
            c.Connect("127.0.0.1", Porta(l), 2000);
            // The connection is accepted but the server never writes, so every receive below has
            // nothing to read.
            using (TcpClient s = l.AcceptTcpClient())
            {
                Assert.Equal("ReceiveTimeout", Assert.Throws<Exception>(() => c.ReceiveBytes(300)).Message);
                Assert.Equal("ReceiveTimeout", Assert.Throws<Exception>(() => c.ReceiveBytes(300, 100)).Message);
                // Another thread sets StopReceive after 300 ms, and ReceiveBytes(0) is then
                // expected to return an empty array rather than throw.
                Task.Run(() => { Thread.Sleep(300); c.StopReceive = true; });
                Assert.Empty(c.ReceiveBytes(0));
            }
            l.Stop();
        }

        [Fact]
        public void ClearAndSendBytes_ScartaLeRisposteVecchie()
        {
            TcpListener l = Ascolta();
            // The server sends "vecchio" unprompted, answers "nuovo" only after reading the
            // client's command, and then keeps the socket open for 500 ms while the client reads.
            Task.Run(() =>
            {
                using (TcpClient s = l.AcceptTcpClient())
                {
                    s.GetStream().Write(Byte("vecchio"));
                    var buf = new byte[256];
                    if (s.GetStream().Read(buf, 0, buf.Length) > 0)
                        s.GetStream().Write(Byte("nuovo"));
                    Thread.Sleep(500);
                }
            });
            var c = new SimpleTcpClient();
            c.Connect("127.0.0.1", Porta(l), 2000);
            // The pause lets "vecchio" arrive before the command is sent, so there is old data to
            // discard.
            Thread.Sleep(300);
            Assert.False(c.ClearAndSendBytes(Byte("cmd"), 1000));
            // Only "nuovo" is received, which shows that ClearAndSendBytes dropped the earlier
            // "vecchio" even though it returned false.
            Assert.Equal("nuovo", Testo(c.ReceiveBytes(2000)));
            l.Stop();
        }

        [Fact]
        public void SendTcpCommand_ConIPVuotoOPortaChiusaFalse_AdUnServerInvia()
        {
            // An empty IP makes the call return false.
            Assert.False(SimpleTcpClient.SendTcpCommand("CMD", "", 1));
            TcpListener l = Ascolta();
            Task<string> ricevuto = Task.Run(() =>
            {
                using (TcpClient s = l.AcceptTcpClient())
                {
                    var buf = new byte[16];
                    return Encoding.ASCII.GetString(buf, 0, s.GetStream().Read(buf, 0, buf.Length));
                }
            });
            Assert.True(SimpleTcpClient.SendTcpCommand("CMD", "127.0.0.1", Porta(l)));
            Assert.Equal("CMD", ricevuto.Result);
            l.Stop();
            // The same port with the listener stopped makes the call return false instead of
            // throwing.
            Assert.False(SimpleTcpClient.SendTcpCommand("CMD", "127.0.0.1", Porta(l)));
        }

        [Fact]
        public void SocketConnected_FalsoQuandoIlServerChiude()
        {
            TcpListener l = Ascolta();
            var c = new SimpleTcpClient();
            c.Connect("127.0.0.1", Porta(l), 2000);
            TcpClient s = l.AcceptTcpClient();
            Assert.True(c.IsConnected);
            s.Close();
            // The short wait lets the close reach the client, and IsConnected is then expected to
            // be false, so it reflects the peer's state and not just the local one.
            Thread.Sleep(200);
            Assert.False(c.IsConnected);
            l.Stop();
        }
    }
}
