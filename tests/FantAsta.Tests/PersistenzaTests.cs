/*
 * Round-trips settings, squads and player state through files and checks that reloading restores
 * them. Each test starts with Comune.NuovaCartella, and the folder it returns is where the tests
 * look for SPOT.ini and the RosaAsta_* files. The tests write through GlobalState or a
 * RoseManager, then overwrite or replace the in-memory values, then reload. Because the
 * GlobalState fields are static, every assertion depends on the load step and not on leftovers
 * from the save.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace FantAsta.Tests
{
    public class PersistenzaTests
    {
        [Fact]
        public void Impostazioni_SiRileggono_ELaDataSpotAllaSecondaPartenza()
        {
            string dir = Comune.NuovaCartella();
            GlobalState.NomeAllenatore = "Mister";
            GlobalState.ConTrequartista = false;
            GlobalState.FML_Disponibili = 300;
            GlobalState.SaveSettings();
            GlobalState.LoadSettings();
            // The first load after a save is expected to add a LastSPOT entry to SPOT.ini.
            Assert.Contains("LastSPOT", File.ReadAllText(Path.Combine(dir, "SPOT.ini")));

            // These values differ from the saved ones, so the assertions below pass only if
            // LoadSettings reads them back from SPOT.ini.
            GlobalState.NomeAllenatore = "";
            GlobalState.ConTrequartista = true;
            GlobalState.FML_Disponibili = 0;
            GlobalState.MostraSPOT = true;
            GlobalState.LoadSettings();
            Assert.Equal("Mister", GlobalState.NomeAllenatore);
            Assert.False(GlobalState.ConTrequartista);
            Assert.Equal(300, GlobalState.FML_Disponibili);
            // MostraSPOT was forced to true just before this load, yet it is expected to be false,
            // given the LastSPOT entry the first load wrote.
            Assert.False(GlobalState.MostraSPOT);
        }

        [Fact]
        public void Rose_SalvateSiRileggonoConIGiocatori_EDeleteRimuoveIlFile()
        {
            Player rossi = Comune.Gioc(7, "Rossi", "Juventus", "Por");
            string dir = Comune.NuovaCartella(rossi, Comune.Gioc(8, "Bianchi", "Milan", "Att"));
            RoseManager rm = GlobalState.RoseMan;
            rm.NewRosa();
            rm.NewRosa();
            rm.ChangeNomeRosa(0, "Leoni");
            rm.ChangeNomeRosa(1, "Tigri");
            rm.AddGiocatore("Tigri", rossi);
            rm.SaveRose();

            // A fresh RoseManager holds nothing in memory, so everything it reports must come from
            // the files SaveRose wrote.
            var letto = new RoseManager();
            letto.LoadRose();
            // The names are sorted before comparing because the test does not fix the order in
            // which squads are loaded.
            Assert.Equal(new[] { "Leoni", "Tigri" }, letto.ListaNomiRose.OrderBy(n => n));
            Rosa tigri = letto.Rose.Single(r => r.Nome == "Tigri");
            Assert.Equal(new[] { rossi }, tigri.Giocatori);
            // NumPor is 1 because rossi was created with role "Por".
            Assert.Equal(1, tigri.NumPor);

            letto.SetMia(letto.Rose.IndexOf(tigri));
            Assert.Equal(letto.Rose.IndexOf(tigri), letto.MiaIndex);
            Assert.Equal("Tigri", letto.MiaNome);
            // Once Tigri is the user's own squad, ListaNomiRoseNonMia leaves it out and keeps only
            // Leoni.
            Assert.Equal(new[] { "Leoni" }, letto.ListaNomiRoseNonMia);

            letto.DeleteRosa(letto.Rose.IndexOf(tigri));
            // Deleting Tigri is expected to remove its file from disk, leaving only
            // RosaAsta_0.ini.
            Assert.Equal(new[] { "RosaAsta_0.ini" }, Directory.GetFiles(dir, "RosaAsta_*").Select(Path.GetFileName));

            // On the original manager, deleting index 0 below the user's squad at index 1 is
            // expected to shift MiaIndex to 0 while MiaNome stays "Tigri".
            rm.SetMia(1);
            rm.DeleteRosa(0);
            Assert.Equal(0, rm.MiaIndex);
            Assert.Equal("Tigri", rm.MiaNome);
        }

        [Fact]
        public void SalvaPlayersPoiCaricaPlayers_RimetteIlComperatoNellaSuaRosa()
        {
            Player rossi = Comune.Gioc(7, "Rossi", "Juventus", "Por");
            Comune.NuovaCartella(rossi, Comune.Gioc(8, "Bianchi", "Milan", "Att"));
            GlobalState.RoseMan.NewRosa();
            GlobalState.RoseMan.SetMia(0);
            GlobalState.RoseMan.SaveRose();
            // Marks rossi as bought for 40 by the user's squad, found through RoseIDs at MiaIndex,
            // before saving the players.
            rossi.Stato = TipoStato.Acquisito;
            rossi.RosaID = GlobalState.RoseMan.RoseIDs[GlobalState.RoseMan.MiaIndex];
            rossi.Valore = 40;
            GlobalState.SalvaPlayers();

            // These reset values and the new RoseManager mean that the state checked below comes
            // only from the saved files.
            rossi.Stato = TipoStato.Svincolato;
            rossi.RosaID = -1;
            GlobalState.RoseMan = new RoseManager();
            GlobalState.RoseMan.LoadRose();
            GlobalState.CaricaPlayers();
            Assert.Equal(TipoStato.Acquisito, rossi.Stato);
            Assert.Equal(40, rossi.Valore);
            Assert.Equal(new[] { rossi }, GlobalState.RoseMan.Rose[0].Giocatori);
            // FmlSpesi of 40 equals rossi's saved Valore, the only purchase in that squad.
            Assert.Equal(40, GlobalState.RoseMan.Rose[0].FmlSpesi);
        }
    }
}
