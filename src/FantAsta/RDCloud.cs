/*
 * Fetches player statistics from a remote TCP service and turns the text reply into Player
 * objects; the same file also holds a small help screen activity. An RDCloud opens its connection
 * once, in the constructor, and later requests reuse that client. UpdateStatGioc sends the
 * statistics command through UpdateTutto and InviaComando, splits the reply into lines and
 * comma-separated fields, and builds one Player per line that starts with a numeric id. As a side
 * effect it rebuilds GlobalState's list of player names and its sorted list of distinct team
 * names.
 */
using System;
using System.Collections.Generic;

using MicroTcpClient;

using Android.App;
using Android.Widget;
using Android.OS;

namespace FantAsta
{
    public class RDCloud
    {
        private SimpleTcpClient client;
        /// <summary>
        /// The RDCLOUD_HOST environment variable overrides the server host; the built-in host is
        /// used only when the variable is unset.
        /// </summary>
        private string SERVERTCP_CLOUD = System.Environment.GetEnvironmentVariable("RDCLOUD_HOST") ?? "www.lantavel.com";
        private int SERVER_PORT = 64852;
        private string GEN = "getgioc";
        private string STATGIOC = "getstatgioc";
        /// <summary>
        /// Every command is framed by this marker on both sides, and all its occurrences are
        /// removed from the reply before parsing.
        /// </summary>
        private string SEP = "@@";

        public RDCloud()
        {
            this.client = new SimpleTcpClient();
            // Connection failures are not thrown here; Connetti returns the exception message,
            // which this constructor discards, so a failed connect only shows up as the error of
            // the first request.
            this.Connetti();
        }

        /// <summary>
        /// Never throws: returns "Connesso" on success or the exception's message on failure, with
        /// 5000 passed as the connect timeout.
        /// </summary>
        public string Connetti()
        {
            string oret = "Connesso";

            try
            {
                client.Connect(SERVERTCP_CLOUD, SERVER_PORT, 5000);
            }
            catch (Exception ex)
            {
                oret = ex.Message;
            }

            return oret;
        }

        /// <summary>
        /// The request runs before GlobalState's name lists are replaced, so a failed request
        /// leaves the previous lists in place, while an error during parsing leaves them only
        /// partly filled.
        /// </summary>
        public List<Player> UpdateStatGioc()
        {
            List<string> righe, campi;
            int id;
            Player p;

            List<Player> ret = new List<Player>();

            string tcpval_risposta = UpdateTutto();

            GlobalState.NomiGiocatori = new List<string>();
            GlobalState.NomiSquadre = new List<string>();
            // Empty lines, including one after a trailing newline, are dropped here.
            righe = new List<string>(tcpval_risposta.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));

            foreach (string r in righe)
            {
                campi = new List<string>(r.Split(new char[] { ',' }));
                // Lines whose first field is not an integer, such as a header line, are skipped
                // without error.
                if (!Int32.TryParse(campi[0], out id))
                    continue;
                // Removing the id shifts the indices: campi[0] is then the team, campi[1] the name
                // and campi[2] the role. Each kept line needs at least sixteen fields after the
                // id, otherwise the indexing below throws and the whole update fails.
                campi.RemoveAt(0);

                p = new Player();
                p.ID = id;
                p.IsTitolo = false;
                p.Nome = campi[1];
                p.Anno_in_Corso = new PlayerStatistica();
                p.Anno_in_Corso.Squadra = campi[0];
                p.Anno_in_Corso.Nome = campi[1];

                // A role containing '#' marks a trequartista. For example "C#T" loses '#', 'T' and
                // 'd' to become "C", which is kept in RuoloNonTreq. The role shown is "#" when
                // ConTrequartista is on and the stripped role otherwise; frmSettings applies the
                // same rule when that option changes.
                if (campi[2].Contains("#"))
                {
                    p.IsTrequartista = true;
                    p.RuoloNonTreq = campi[2].Replace("#", "").Replace("T", "").Replace("d", "").Trim();
                    p.Anno_in_Corso.Ruolo = GlobalState.ConTrequartista ? "#" : p.RuoloNonTreq;
                }
                else
                {
                    p.IsTrequartista = false;
                    p.Anno_in_Corso.Ruolo = campi[2];
                }

                p.Anno_in_Corso.QuotazioneStr = campi[3];

                p.Anno_in_Corso.PartiteGiocateStr = campi[4];
                p.Anno_in_Corso.RigoriTiratiStr = campi[9];
                p.Anno_in_Corso.RigoriSbagliatiStr = campi[11];
                p.Anno_in_Corso.RigoriParatiStr = campi[12];
                p.Anno_in_Corso.GolFattiSubitiStr = campi[5];
                p.Anno_in_Corso.MediaVotoStr = campi[13];
                p.Anno_in_Corso.MediaMagicStr = campi[14];
                p.Anno_in_Corso.SaldoMagicPuntiStr = campi[15];
                p.Anno_in_Corso.AmmonizioniStr = campi[7];
                p.Anno_in_Corso.EspulsioniStr = campi[8];
                p.Anno_in_Corso.RigoriRealizzatiParatiStr = campi[10];
                p.Anno_in_Corso.AssistStr = campi[6];

                p.Anno_in_Corso.AggiornaValNum();

                // Player names are added once per line, duplicates included; team names are only
                // added if not already present, then sorted once after the loop.
                GlobalState.NomiGiocatori.Add(p.Nome);

                if (GlobalState.NomiSquadre.Contains(p.Anno_in_Corso.Squadra) == false)
                    GlobalState.NomiSquadre.Add(p.Anno_in_Corso.Squadra);

                ret.Add(p);
            }

            GlobalState.NomiSquadre.Sort();

            return ret;
        }

        /// <summary>
        /// Sends the general command and returns the reply text unparsed, with the markers
        /// stripped.
        /// </summary>
        public string UpdateGen()
        {
            string tcpval = this.SEP + GEN + this.SEP;
            return InviaComando(tcpval);
        }

        public string UpdateTutto()
        {
            string tcpval =  this.SEP  + this.STATGIOC + this.SEP;
            return InviaComando(tcpval);
        }


        /// <summary>
        /// Sends a command, already wrapped in the "@@" separators, as ASCII and strips every "@@"
        /// from the reply. Any failure, including a timeout, is thrown on to the caller, so a reply that
        /// never came is not taken for an empty one.
        /// </summary>
        private string InviaComando(string tcpval)
        {
            byte[] tcpval_buf = System.Text.Encoding.ASCII.GetBytes(tcpval);

            byte[] readmsg = this.client.SendReceiveBytes(tcpval_buf, Codes.a(90), 15000, 15000);

            return System.Text.Encoding.ASCII.GetString(readmsg).Replace(SEP, "");
        }
    }




    /// <summary>
    /// Shows the help layout; its single button only finishes the activity, returning to the screen
    /// that opened it.
    /// </summary>
    [Activity(Label = "frmHelp")]
    public class frmHelp : Android.App.Activity
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            Button btnSave;

            SetContentView(Resource.Layout.frmHelp);

            btnSave = FindViewById<Button>(Resource.Id.btnHelp);
            btnSave.Click += new EventHandler(this.BtnOK_Click);

            this.Title = "Pagina Di aiuto";

        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Finish();
           
        }
    }
}
