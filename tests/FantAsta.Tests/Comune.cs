using System.Collections.Generic;
using System.Globalization;
using System.IO;
using FantAsta;
using Xunit;

// GlobalState is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FantAsta.Tests
{
    static class Comune
    {
        public static Player Gioc(int id, string nome, string squadra, string ruolo, string mv = "6", string pg = "10")
        {
            var p = new Player { ID = id, Nome = nome };
            p.Anno_in_Corso = new PlayerStatistica(squadra + "," + nome + "," + ruolo + ",10," + pg + ",1,1,0,0,0,0,0,0," + mv + "," + mv + ",0");
            return p;
        }

        // A fresh data folder and player list, as InitAll leaves them.
        public static string NuovaCartella(params Player[] giocatori)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            string dir = Path.Combine(Path.GetTempPath(), "fantasta-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            GlobalState.myDirPathOK = dir;
            GlobalState.Players_in_Corso = new List<Player>(giocatori);
            GlobalState.Players_Filtrati = new List<Player>(giocatori);
            GlobalState.RoseMan = new RoseManager();
            GlobalState.TipoStat = TipoStatist.annoincorso;
            GlobalState.ConTrequartista = true;
            return dir;
        }
    }
}

namespace FantAsta.Tests
{
    // The server stand-in on a loopback address of its own, at the port RDCloud uses, with
    // RDCLOUD_HOST pointing at it.
    sealed class ServerDiProva : System.IDisposable
    {
        readonly System.Net.Sockets.TcpListener listener;

        public ServerDiProva(params string[] righe)
        {
            var rnd = new System.Random();
            while (true)
            {
                var ip = new System.Net.IPAddress(new byte[] { 127, 0, (byte)rnd.Next(1, 255), (byte)rnd.Next(2, 255) });
                listener = new System.Net.Sockets.TcpListener(ip, 64852);
                try { listener.Start(); break; }
                catch (System.Net.Sockets.SocketException) { }
            }
            System.Environment.SetEnvironmentVariable("RDCLOUD_HOST", ((System.Net.IPEndPoint)listener.LocalEndpoint).Address.ToString());
            System.Threading.Tasks.Task.Run(() => StatServer.Program.Serve(listener, righe));
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}

namespace FantAsta.Tests
{
    // The app's shared storage is a temporary folder, set before GlobalState reads it.
    static class Schermi
    {
        public static readonly string Cartella = Path.Combine(Path.GetTempPath(), "fantasta-sd-" + Path.GetRandomFileName(), "ProgrammazioneFantasta");
        public static StringWriter Uscita;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Imposta()
        {
            System.Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", Path.GetDirectoryName(Cartella));
        }

        // Behind the season check: the players are fetched first, then the host starts the app
        // and types the commands once the loading screen has given way to the main screen.
        public static string Avvia(params string[] comandi)
        {
            return Avvia(true, comandi);
        }

        public static string Avvia(bool conGiocatori, params string[] comandi)
        {
            if (Directory.Exists(Cartella))
                Directory.Delete(Cartella, true);
            Directory.CreateDirectory(Cartella);
            Comune.NuovaCartella();
            if (conGiocatori)
                using (new ServerDiProva(ServerTests.Righe))
                    GlobalState.Players_in_Corso = new RDCloud().UpdateStatGioc();
            else
                GlobalState.Players_in_Corso = null;
            Uscita = new StringWriter();
            var input = new StringReader("wait 1000\n" + string.Join("\n", comandi) + "\nquit\n");
            AndroidHost.Host.Run(typeof(GlobalState).Assembly, input, Uscita);
            return Uscita.ToString();
        }
    }
}
