/*
 * Checks how RDCloud and WebInfo read player data over the network. ServerDiProva serves the given
 * CSV rows while it is in scope, and RDCloud.UpdateStatGioc turns them into Player objects and
 * fills GlobalState.NomiGiocatori and NomiSquadre. The tests also cover what happens once no
 * server answers. WebInfo is pointed through the WEBINFO_HOST environment variable at a one-shot
 * TcpListener that captures the HTTP request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace FantAsta.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// A header plus four players. The columns after the role are the quotation, games played,
        /// goals, assists, yellow cards, red cards, penalties taken, scored or saved, missed and
        /// saved, then average vote, average magic and magic balance, as the assertions on Esposito
        /// read them. "Cen#Td" marks Capuano as a trequartista.
        /// </summary>
        internal static readonly string[] Righe =
        {
            "id,squadra,nome,ruolo",
            "11,Napoli,Esposito Nando,Dif,11,35,3,3,8,0,1,0,1,0,6.0,6.4,7.5",
            "12,Milan,Guerrieri Enzo,Att,28,32,14,5,2,0,3,2,1,0,6.5,8.0,45.5",
            "13,Lazio,Capuano Rino,Cen#Td,25,34,8,9,3,0,1,1,0,0,6.6,7.8,39.0",
            "14,Milan,Benassi Rocco,Por,15,34,41,0,2,0,0,0,0,1,5.9,4.8,-20.0",
        };

        [Fact]
        public void GetPlayers_LeggeUnGiocatorePerRiga_EITrequartistiSeguonoLImpostazione_SenzaServerLancia()
        {
            Comune.NuovaCartella();
            // The comma-decimal Italian culture makes the expected "6.0" and 6.0f values show that
            // the dotted numbers are read and displayed the same regardless of the current
            // culture.
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");
            using (new ServerDiProva(Righe))
            {
                List<Player> l = new RDCloud().UpdateStatGioc();
                Assert.Equal(new[] { 11, 12, 13, 14 }, l.ConvertAll(p => p.ID));
                Player e = l[0];
                Assert.Equal(new[] { "Esposito Nando", "Napoli", "Dif", "11", "35", "6.0" }, new[] { e.Nome, e.Anno_in_Corso.Squadra, e.Anno_in_Corso.Ruolo, e.Anno_in_Corso.QuotazioneStr, e.Anno_in_Corso.PartiteGiocateStr, e.Anno_in_Corso.MediaVotoStr });
                Assert.Equal(new[] { 3, 3, 8, 0, 1, 0, 1, 0 }, new[] { e.Anno_in_Corso.GolFattiSubiti, e.Anno_in_Corso.Assist, e.Anno_in_Corso.Ammonizioni, e.Anno_in_Corso.Espulsioni, e.Anno_in_Corso.RigoriTirati, e.Anno_in_Corso.RigoriRealizzatiParati, e.Anno_in_Corso.RigoriSbagliati, e.Anno_in_Corso.RigoriParati });
                Assert.Equal(new[] { 6.0f, 6.4f, 7.5f }, new[] { e.Anno_in_Corso.MediaVoto, e.Anno_in_Corso.MediaMagic, e.Anno_in_Corso.SaldoMagicPunti });
                Assert.Equal(new[] { "Esposito Nando", "Guerrieri Enzo", "Capuano Rino", "Benassi Rocco" }, GlobalState.NomiGiocatori);
                // Milan appears twice in the rows, but the team names come back once each and in
                // alphabetical order.
                Assert.Equal(new[] { "Lazio", "Milan", "Napoli" }, GlobalState.NomiSquadre);
                Assert.True(l[2].IsTrequartista);
                Assert.Equal("#", l[2].Anno_in_Corso.Ruolo);
                // For a trequartista, Ruolo is "#" while RuoloNonTreq keeps the base role "Cen".
                Assert.Equal("Cen", l[2].RuoloNonTreq);
                Assert.False(l[1].IsTrequartista);

                GlobalState.ConTrequartista = false;
                // With ConTrequartista off, the same row yields a plain "Cen".
                Assert.Equal("Cen", new RDCloud().UpdateStatGioc()[2].Anno_in_Corso.Ruolo);
            }
            // Once the server is disposed, loading throws "NonConnected", and the team names from
            // the last successful load are kept.
            Assert.Equal("NonConnected", Assert.Throws<Exception>(() => new RDCloud().UpdateStatGioc()).Message);
            Assert.Equal(new[] { "Lazio", "Milan", "Napoli" }, GlobalState.NomiSquadre);
        }

        [Fact]
        public void UpdateGen_RestituisceIPrimiQuattroCampiSenzaSeparatori()
        {
            // Each row is cut to its first four fields, and the rows are joined with a single "\n"
            // and no trailing separator.
            using (new ServerDiProva(Righe[1], Righe[2]))
                Assert.Equal("11,Napoli,Esposito Nando,Dif\n12,Milan,Guerrieri Enzo,Att", new RDCloud().UpdateGen());
        }

        [Fact]
        public void GetList_13_14_ChiedeLaListaAlServerLocale_ESenzaServerLanciaWebException()
        {
            // Port 0 lets the system pick a free port, which is read back on the next lines.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Accepts exactly one connection, captures the raw request and replies with a minimal
            // HTTP/1.0 response whose five-byte body is "lista".
            Task<string> richiesta = Task.Run(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    var buf = new byte[4096];
                    string req = Encoding.ASCII.GetString(buf, 0, c.GetStream().Read(buf, 0, buf.Length));
                    byte[] risposta = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 5\r\nConnection: close\r\n\r\nlista");
                    c.GetStream().Write(risposta, 0, risposta.Length);
                    return req;
                }
            });
            Environment.SetEnvironmentVariable("WEBINFO_HOST", "127.0.0.1:" + port);
            new WebInfo().GetList_13_14();
            // The request line must ask for /Codice/Asta.txt on the host given by WEBINFO_HOST.
            Assert.StartsWith("GET /Codice/Asta.txt ", richiesta.Result);

            listener.Stop();
            // With the listener stopped, the same call surfaces a WebException.
            Assert.Throws<WebException>(() => new WebInfo().GetList_13_14());
        }
    }
}
