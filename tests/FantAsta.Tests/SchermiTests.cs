/*
 * Drives the app's screens through Schermi.Avvia, which takes a script of commands such as "tap
 * n", "longtap n", "click id", "type id text", "dialog yes/no/n" and "back" and returns a text
 * transcript. The assertions search that transcript for screen titles "== name ==", widget lines
 * "[id] text", and "-- toast:" or "-- dialog:" lines. They also inspect GlobalState and the
 * RosaAsta_* files in Schermi.Cartella afterwards. In the list, rows 0 to 3 hold Esposito,
 * Guerrieri, Capuano and Benassi. Multi-line matches strip "\r" first so line endings don't
 * matter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Widget;
using Xunit;

namespace FantAsta.Tests
{
    public class SchermiTests
    {
        /// <summary>
        /// Uses List.Find, so it gives the first squad with that name, or null if there is none.
        /// </summary>
        static Rosa RosaDi(string nome) { return GlobalState.RoseMan.Rose.Find(r => r.Nome == nome); }

        [Fact]
        public void Caricamento_ArrivaAllaSchermataPrincipaleConIGiocatori()
        {
            string o = Schermi.Avvia();
            Assert.Contains("[listView] 0: Esposito Nando | Dif | 6.0 | 6.4 | 35", o);
            // With default settings, Capuano's role shows as "#" rather than a plain role.
            Assert.Contains("[listView] 2: Capuano Rino | # | 6.6 | 7.8 | 34", o);
            Assert.Contains("[listView] 3: Benassi Rocco | Por | 5.9 | 4.8 | 34", o);
        }

        [Fact]
        public void Caricamento_SenzaGiocatori_SiFermaEMostraLErrore()
        {
            string o = Schermi.Avvia(false);
            // The expected message is built from a real ArgumentNullException for "collection", so
            // it matches whatever wording the runtime culture uses; EndsWith requires it to be the
            // last line of the transcript.
            Assert.EndsWith("\n[txtMessLoad] " + new ArgumentNullException("collection").Message + "\n", o.Replace("\r", ""));
        }

        [Fact]
        public void Principale_ApreOgniSchermataDaRigheEPulsanti()
        {
            string o = Schermi.Avvia("tap 1", "back", "longtap 1", "back", "click main_BtnSquad", "back",
                "click main_BtnSettings", "back", "click main_BtnHelp", "back");
            // Each search starts at the previous match, so the screens must appear in this order.
            // The final "[listView] 0:" confirms that the last back returns to the main list.
            int i = 0;
            foreach (string s in new[] { "== Impostazioni Player ==", "[txtCalciatore] Guerrieri Enzo", "== Statistiche Giocatore ==", "Guerrieri Enzo | Att",
                "== Gestione Rose ==", "== Impostazioni ==", "== Pagina Di aiuto ==", "[listView] 0:" })
            {
                i = o.IndexOf(s, i, StringComparison.Ordinal);
                Assert.True(i >= 0, s);
            }
        }

        [Fact]
        public void GestioneRose_AggiungeSalvaEliminaEMostraIDettagli()
        {
            // Creates Leoni as the user's squad, saves an empty second squad to get the
            // missing-name toast, refuses and then confirms deleting it, re-saves Leoni, buys
            // Benassi (row 3) for 12 and opens Leoni's details.
            string o = Schermi.Avvia("click main_BtnSquad", "type etName Leoni", "click chkMia", "click btSave",
                "click btAdd", "click btSave", "click btDelete", "dialog no", "click btDelete", "dialog yes", "type etName Leoni", "click btSave", "back",
                "tap 3", "click rbAcquisito", "type txtValoreP 12", "click btn_salva", "click main_BtnSquad", "tap 0", "click btChiudi");
            Assert.Contains("-- toast: Info: Inserire il nome della rosa", o);
            Assert.Contains("-- dialog:  -- Eliminare la rosa selezionata?", o);
            // After refusing, the screen is redrawn with an empty name field and chkMia unchecked,
            // and Leoni is still row 0.
            Assert.Contains("> dialog no\n== Gestione Rose ==\n[etName] \n[etDispon] 250\n[chkMia] ( ) Mia\n[btAdd] Aggiungi\n[btDelete] Elimina\n[btSave] Salva\n[btChiudi] Dettagli\n[lstRosa] 0: Leoni", o.Replace("\r", ""));
            // The second squad's row exists before "dialog yes" and is gone after it, so only
            // confirmation deletes.
            Assert.Contains("[lstRosa] 1:", o.Substring(0, o.IndexOf("> dialog yes")));
            Assert.DoesNotContain("[lstRosa] 1:", o.Substring(o.IndexOf("> dialog yes")));
            Assert.Contains("> dialog yes\n== Gestione Rose ==\n[etName] Leoni\n[etDispon] 250\n[chkMia] (x) Mia", o.Replace("\r", ""));
            Assert.Contains("== Leoni ==\n[lstRosa] 0: Benassi Rocco | Por | 12", o.Replace("\r", ""));
            // Only one squad file should remain on disk after the deletion.
            Assert.Equal(new[] { "RosaAsta_0.ini" }, Array.ConvertAll(Directory.GetFiles(Schermi.Cartella, "RosaAsta_*"), Path.GetFileName));
            Assert.True(RosaDi("Leoni").Mia);
        }

        [Fact]
        public void Impostazioni_SalvaNomeEOpzione_ERiscriveITrequartisti()
        {
            string o = Schermi.Avvia("click main_BtnSettings", "type txtNomeAllenatore Mister", "click chkTrequartista", "click btnSave");
            Assert.Equal("Mister", GlobalState.NomeAllenatore);
            Assert.False(GlobalState.ConTrequartista);
            Assert.Contains("NomeAllenatore=Mister", File.ReadAllText(Path.Combine(Schermi.Cartella, "SPOT.ini")));
            // Only the transcript after saving is checked: with chkTrequartista cleared, Capuano
            // is shown as "Cen" instead of "#".
            Assert.Contains("[listView] 2: Capuano Rino | Cen | 6.6", o.Substring(o.IndexOf("> click btnSave")));
        }

        [Fact]
        public void ImpostazioniGiocatore_AcquistoArrivoSvincolo_ENonSalvaSenzaValoreORosa()
        {
            // Creates Leoni (the user's) and Tigri. Esposito is bought by Leoni for 15, Guerrieri
            // arrives at squad 0 of the dialog (Tigri), and then Esposito is released. Four saves
            // are then expected to be refused: Guerrieri with value "abc", Capuano arriving
            // without a squad chosen, and Benassi bought without a value after Leoni stops being
            // the user's squad.
            string o = Schermi.Avvia("click main_BtnSquad", "type etName Leoni", "click chkMia", "click btSave",
                "click btAdd", "type etName Tigri", "click btSave", "back",
                "tap 0", "click rbAcquisito", "type txtValoreP 15", "click btn_salva", "click main_BtnSquad", "back",
                "tap 1", "click rbArrivato", "dialog 0", "dialog yes", "click btn_salva",
                "tap 0", "click rbSvincolato", "click btn_salva",
                "tap 1", "type txtValoreP abc", "click btn_salva", "back",
                "tap 2", "click rbArrivato", "dialog yes", "click btn_salva", "back",
                "click main_BtnSquad", "click chkMia", "click btSave", "back",
                "tap 3", "click rbAcquisito", "click btn_salva");
            // Leoni's summary line shows Dif 1 after buying Esposito, a Dif.
            Assert.Contains("Leoni |  | Por 0 | Dif 1 | Cen 0 | Tre 0 | Att 0", o);
            // The arrival dialog lists only Tigri, and the next assertion shows the user's own
            // squad Leoni is never offered.
            Assert.Contains("  0: ( ) Tigri", o);
            Assert.DoesNotContain("( ) Leoni", o);
            Assert.Contains("[txtAcquisitoDa] Tigri", o);
            // From the "abc" step on, each refused btn_salva leaves the same player's settings
            // screen open instead of returning to the list.
            string nonSalva = o.Replace("\r", "");
            nonSalva = nonSalva.Substring(nonSalva.IndexOf("> type txtValoreP abc"));
            Assert.Contains("> click btn_salva\n== Impostazioni Player ==\n[txtCalciatore] Guerrieri Enzo", nonSalva);
            Assert.Contains("> click btn_salva\n== Impostazioni Player ==\n[txtCalciatore] Capuano Rino", nonSalva);
            Assert.Contains("> click btn_salva\n== Impostazioni Player ==\n[txtCalciatore] Benassi Rocco", nonSalva);
            Player capuano = GlobalState.Players_in_Corso[2], benassi = GlobalState.Players_in_Corso[3];
            Assert.Equal(new[] { TipoStato.Svincolato, TipoStato.Svincolato }, new[] { capuano.Stato, benassi.Stato });
            Assert.Equal(new[] { -1, -1 }, new[] { capuano.RosaID, benassi.RosaID });
            Assert.Equal(-1, GlobalState.RoseMan.MiaIndex);
            Player esposito = GlobalState.Players_in_Corso[0], guerrieri = GlobalState.Players_in_Corso[1];
            Assert.Equal(TipoStato.Svincolato, esposito.Stato);
            Assert.Equal(-1, esposito.RosaID);
            Assert.Empty(RosaDi("Leoni").Giocatori);
            Assert.Equal(TipoStato.Arrivato, guerrieri.Stato);
            // Guerrieri keeps Valore 1 from his arrival, because the "abc" value was never saved.
            Assert.Equal(1, guerrieri.Valore);
            Assert.Equal(new[] { guerrieri }, RosaDi("Tigri").Giocatori);
        }

        [Fact]
        public void DettagliRosa_MostranoLoScudoDellaSquadra()
        {
            // Builds one row directly with no reusable view and no parent, for a Napoli player.
            var riga = new RosaPlayerAdapter(new frmRosaDetails(), new List<Player> { Comune.Gioc(1, "Rossi", "Napoli", "Dif") }).GetView(0, null, null);
            // The row's image is expected to be the Napoli drawable, chosen from the player's
            // team.
            Assert.Equal(Resource.Drawable.napoli, riga.FindViewById<ImageView>(Resource.Id.imagePlayer).ImageResource);
        }

        [Fact]
        public void Statistiche_MostranoICifreDelGiocatore_EAiutoSiChiude()
        {
            string o = Schermi.Avvia("longtap 0", "back", "longtap 3", "back", "click main_BtnHelp", "click btnHelp");
            Assert.Contains("[listView1] 0: Esposito Nando | Dif", o);
            Assert.Contains("Media Voto | 6.0", o);
            Assert.Contains("Parite Giocate | 35", o);
            Assert.Contains("Assist | 3", o);
            Assert.Contains("Rigori Realizzati | 0", o);
            Assert.Contains("Rigori Parati | 1", o);
            // On the help screen, btnHelp is expected to lead to a screen titled "Asta
            // Fantacalcio".
            Assert.Contains("> click btnHelp\n== Asta Fantacalcio ==", o.Replace("\r", ""));
        }
    }
}
