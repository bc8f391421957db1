/*
 * Checks the model's round trips. A Player's state, roster ID and value pass through Codifica and
 * Decodifica. PlayerStatistica parses its comma-separated line, with fields in the order team,
 * name, role, quotation, games, goals, assists, cards, penalties, then three decimals. Rosa's add,
 * remove and recount keep its totals.
 */
using System;
using System.Globalization;
using Xunit;

namespace FantAsta.Tests
{
    public class ModelloTests
    {
        [Fact]
        public void StatoRosaEValore_SopravvivonoACodificaEDecodifica()
        {
            foreach (TipoStato st in new[] { TipoStato.Acquisito, TipoStato.Arrivato, TipoStato.In_Campo, TipoStato.Svincolato })
            {
                var p = new Player { Stato = st, RosaID = 4, Valore = 37 };
                var q = new Player { Decodifica = p.Codifica };
                Assert.Equal(st, q.Stato);
                Assert.Equal(4, q.RosaID);
                Assert.Equal(37, q.Valore);
            }
            // A non-numeric field makes Decodifica throw instead of defaulting to zero.
            Assert.Throws<FormatException>(() => new Player().Decodifica = "1,x,3");
        }

        [Fact]
        public void PlayerStatistica_LeggeTestiENumeri_ESquadraVuotaLasciaZero()
        {
            // The line uses '.' decimals, so the culture is fixed first; CurrentCulture is per
            // thread.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var s = new PlayerStatistica("Juventus,Rossi,Att,30,20,12,5,3,1,4,3,1,0,6.5,7.25,45.5");
            Assert.Equal(new[] { "Juventus", "Rossi", "Att", "30", "7.25" }, new[] { s.Squadra, s.Nome, s.Ruolo, s.QuotazioneStr, s.MediaMagicStr });
            Assert.Equal(new[] { 30, 20, 12, 5, 3, 1, 4, 3, 1, 0 }, new[] { s.Quotazione, s.PartiteGiocate, s.GolFattiSubiti, s.Assist, s.Ammonizioni, s.Espulsioni, s.RigoriTirati, s.RigoriRealizzatiParati, s.RigoriSbagliati, s.RigoriParati });
            Assert.Equal(new[] { 6.5f, 7.25f, 45.5f }, new[] { s.MediaVoto, s.MediaMagic, s.SaldoMagicPunti });
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");
            var c = new PlayerStatistica(s.Codifica());
            // The encoded line must read back the same numbers while the current culture writes
            // decimals with a comma.
            Assert.Equal(new[] { 6.5f, 7.25f, 45.5f }, new[] { c.MediaVoto, c.MediaMagic, c.SaldoMagicPunti });
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            var v = new PlayerStatistica("----,Bianchi,Dif,30,20,12,5,3,1,4,3,1,0,6.5,7.25,45.5");
            Assert.Equal("20", v.PartiteGiocateStr);
            // With the team "----", the text fields are still kept but every number stays 0.
            Assert.Equal(0, v.PartiteGiocate);
            Assert.Equal(0f, v.MediaVoto);

            s.PartiteGiocateStr = "25";
            s.MediaVotoStr = "5.75";
            s.AssistStr = "x";
            s.AggiornaValNum();
            Assert.Equal(25, s.PartiteGiocate);
            Assert.Equal(5.75f, s.MediaVoto);
            // The changed strings reach the numbers only through AggiornaValNum, and there "x"
            // becomes 0, unlike Decodifica, which throws.
            Assert.Equal(0, s.Assist);
        }

        [Fact]
        public void Rosa_CaricaUnaVolta_RimborsaEContaIRuoli()
        {
            var r = new Rosa();
            Player a = Comune.Gioc(1, "Rossi", "Juventus", "Por");
            Player b = Comune.Gioc(2, "Bianchi", "Milan", "Att");
            a.Valore = 10;
            b.Valore = 7;
            r.AggiungiGiocatore(a);
            r.AggiungiGiocatore(a);
            r.AggiungiGiocatore(b);
            Assert.Equal(2, r.Giocatori.Count);
            // Adding the same player twice keeps one copy, so the total spent is 10 + 7 = 17.
            Assert.Equal(17, r.FmlSpesi);

            r.RimuoviGiocatore(1);
            // Removing ID 1 refunds its 10, which leaves 7.
            Assert.Equal(7, r.FmlSpesi);
            Assert.Equal(new[] { 2 }, r.IDGioc);

            r.Giocatori.Add(Comune.Gioc(3, "Verdi", "Lazio", "Att"));
            r.Giocatori.Add(Comune.Gioc(4, "Neri", "Roma", "#"));
            r.AggiornaProprieta();
            // Players added straight to Giocatori count only after AggiornaProprieta: Bianchi and
            // Verdi are attackers, and the role "#" falls in no count.
            Assert.Equal(new[] { 0, 0, 0, 0, 2 }, new[] { r.NumPor, r.NumDif, r.NumCen, r.NumTre, r.NumAtt });
            Assert.Equal(new[] { 2, 3, 4 }, r.IDGioc);
            // The total is recomputed over all three players and comes to 9, not the 7 kept
            // before.
            Assert.Equal(9, r.FmlSpesi);
        }
    }
}
