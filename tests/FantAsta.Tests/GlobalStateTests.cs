/*
 * Checks GlobalState's splitting, its lookup by ID and its sorts on three players from Lista. Each
 * player also carries a 13/14 statistics line whose games and averages differ from its Gioc
 * values, so switching TipoStat must change the sorted order. The expected orders are traced from
 * those numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace FantAsta.Tests
{
    public class GlobalStateTests
    {
        static List<Player> Lista()
        {
            Player a = Comune.Gioc(3, "Conti", "Milan", "Dif", "6.5", "20");
            Player b = Comune.Gioc(1, "Amato", "Torino", "Att", "5.5", "30");
            Player c = Comune.Gioc(2, "Bruno", "Empoli", "Por", "7", "10");
            a.Anno_13_14 = new PlayerStatistica("Milan,Conti,Dif,1,5,0,0,0,0,0,0,0,0,5,5,0");
            b.Anno_13_14 = new PlayerStatistica("Torino,Amato,Att,1,1,0,0,0,0,0,0,0,0,7,7,0");
            c.Anno_13_14 = new PlayerStatistica("Empoli,Bruno,Por,1,9,0,0,0,0,0,0,0,0,6,6,0");
            return new List<Player> { a, b, c };
        }

        static string Nomi(List<Player> l) { return string.Join(",", l.Select(p => p.Nome)); }

        [Fact]
        public void SplitString_TieneIVuotiInMezzoELasciaLUltimo()
        {
            // "20-5--" gives three pieces, not the four that String.Split gives: the inner empty
            // piece is kept and the one after the last dash is dropped. An empty input gives no
            // pieces at all, not one empty string.
            Assert.Equal(new[] { "20", "5", "" }, GlobalState.SplitString("20-5--", '-'));
            Assert.Equal(new[] { "14", "12", "2026" }, GlobalState.SplitString("14-12-2026", '-'));
            Assert.Empty(GlobalState.SplitString("", '-'));
        }

        [Fact]
        public void GetListaByIDs_TrovaIGiocatori_ELeIDTrovateEsconoDallaLista()
        {
            // The players passed to NuovaCartella are stored in the order Conti (3), Amato (1),
            // Bruno (2).
            Comune.NuovaCartella(Lista().ToArray());
            var ids = new List<int> { 2, 9, 3 };
            List<Player> trovati = GlobalState.GetListaByIDs(ids);
            // The result follows that stored order (Conti before Bruno), not the order of the
            // requested IDs (2 before 3).
            Assert.Equal("Conti,Bruno", Nomi(trovati));
            // Found IDs are removed from the caller's list, so only the unknown 9 is left.
            Assert.Equal(new[] { 9 }, ids);
        }

        [Fact]
        public void OrdinaPerRuoloSquadraENome_NeiDueVersi()
        {
            Comune.NuovaCartella();
            List<Player> l = Lista();
            GlobalState.OrdinaPerRuolo(l, false);
            Assert.Equal("Amato,Bruno,Conti", Nomi(l));
            GlobalState.OrdinaPerRuolo(l, true);
            Assert.Equal("Conti,Bruno,Amato", Nomi(l));
            GlobalState.OrdinaPerSquadra(l);
            // This is alphabetical by team: Empoli, Milan, Torino.
            Assert.Equal("Bruno,Conti,Amato", Nomi(l));
            GlobalState.OrdinaPerNome(l, true);
            Assert.Equal("Amato,Bruno,Conti", Nomi(l));
            GlobalState.OrdinaPerNome(l, false);
            Assert.Equal("Conti,Bruno,Amato", Nomi(l));

            var omonimi = new List<Player> { Comune.Gioc(5, "Rossi", "Milan", "Dif"), Comune.Gioc(6, "Rossi", "Roma", "Att"), Comune.Gioc(7, "Bianchi", "Lazio", "Por") };
            GlobalState.OrdinaPerNome(omonimi, true);
            // Bianchi sorts first; the two Rossi must keep 5 before 6.
            Assert.Equal(new[] { 7, 5, 6 }, omonimi.Select(p => p.ID));
        }

        [Fact]
        public void OrdinaPerMediaEPartite_SeguonoLaStagioneScelta()
        {
            Comune.NuovaCartella();
            List<Player> l = Lista();
            GlobalState.OrdinaPerMediaVoto(l, true, false);
            // The order is descending by the Gioc values 7, 6.5 and 5.5; the (false, true) call
            // below gives the reverse order.
            Assert.Equal("Bruno,Conti,Amato", Nomi(l));
            GlobalState.OrdinaPerMediaVoto(l, false, true);
            Assert.Equal("Amato,Conti,Bruno", Nomi(l));
            GlobalState.OrdinaPerPartiteGiocate(l, true);
            // The order is descending by the Gioc values 30, 20 and 10; false reverses it.
            Assert.Equal("Amato,Conti,Bruno", Nomi(l));
            GlobalState.OrdinaPerPartiteGiocate(l, false);
            Assert.Equal("Bruno,Conti,Amato", Nomi(l));

            GlobalState.TipoStat = TipoStatist.anno13_14;
            GlobalState.OrdinaPerMediaVoto(l, true, false);
            // The order now follows the 13/14 lines, where MediaVoto is 7, 6 and 5 and
            // PartiteGiocate is 9, 5 and 1.
            Assert.Equal("Amato,Bruno,Conti", Nomi(l));
            GlobalState.OrdinaPerPartiteGiocate(l, true);
            Assert.Equal("Bruno,Conti,Amato", Nomi(l));
            // TipoStat is static, so it is set back for the tests that follow.
            GlobalState.TipoStat = TipoStatist.annoincorso;
        }
    }
}
