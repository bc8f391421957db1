/*
 * Holds one season's statistics for a player, read from a comma-separated line. The constructor
 * keeps each field's raw text in the Str fields and, unless the team is "----", also parses fields
 * 3 to 15 into the numeric fields. AggiornaValNum repeats that parse from the Str fields, so edits
 * to the texts reach the numbers only after it runs. ToString and Codifica write the same line
 * back in the field order the constructor reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace FantAsta
{
	public class PlayerStatistica
	{
		public string Nome;
		public string Squadra;
		public string Ruolo;
		public string QuotazioneStr;
		public string PartiteGiocateStr;
		public string GolFattiSubitiStr;
		public string AssistStr;
		public string AmmonizioniStr;
		public string EspulsioniStr;
		public string RigoriTiratiStr;
		public string RigoriRealizzatiParatiStr;
		public string RigoriSbagliatiStr;
		public string RigoriParatiStr;
		public string MediaVotoStr;
		public string MediaMagicStr;
		public string SaldoMagicPuntiStr;

		public int Quotazione;
		public int PartiteGiocate;
		public int GolFattiSubiti;
		public int Assist;
		public int Ammonizioni;
		public int Espulsioni;
		public int RigoriTirati;
		public int RigoriRealizzatiParati;
		public int RigoriSbagliati;
		public int RigoriParati;
		public float MediaVoto;
		public float MediaMagic;
		public float SaldoMagicPunti;

		public PlayerStatistica()
		{}

		/// <summary>
		/// The line needs at least 16 fields, since indexes 0 to 15 are read without a length check
		/// and a shorter line throws IndexOutOfRangeException; extra fields, such as the empty one
		/// after a trailing comma, are ignored.
		/// </summary>
		public PlayerStatistica(string codifica)
		{
			string[] coded = codifica.Split(',');
			// Field order is team, name, role, then thirteen statistics, and each index is stored
			// under its field as raw text.
			for(int a = 0 ; a < 16 ; a++)
				switch(a)
				{
				case 0:
					Squadra = coded[0];
					break ;
				case 1:
					Nome = coded[1];
					break ;
				case 2:
					Ruolo = coded[2];
					break ;
				case 3:
					QuotazioneStr = coded[3];
					break ;
				case 4:
					PartiteGiocateStr = coded[4];
					break ;
				case 5:
					GolFattiSubitiStr = coded[5];
					break ;
				case 6:
					AssistStr = coded[6];
					break ;
				case 7:
					AmmonizioniStr = coded[7];
					break ;
				case 8:
					EspulsioniStr = coded[8];
					break ;
				case 9:
					RigoriTiratiStr = coded[9];
					break ;
				case 10:
					RigoriRealizzatiParatiStr = coded[10];
					break ;
				case 11:
					RigoriSbagliatiStr = coded[11];
					break ;
				case 12:
					RigoriParatiStr = coded[12];
					break ;
				case 13:
					MediaVotoStr = coded[13];
					break ;
				case 14:
					MediaMagicStr = coded[14];
					break ;
				case 15:
					SaldoMagicPuntiStr = coded[15];
					break ;
				}
			// A team of "----" leaves every numeric field at 0 while the texts stay set.
			if (Squadra != "----")
			{
				for(int a = 3 ; a < 16 ; a++)
				{
					int vi = 0;
					float vf = 0f;
					// Fields 13 to 15 are floats and fields 3 to 12 are ints. TryParse sets the
					// out value to 0 on failure, so unreadable text becomes 0 rather than an
					// error. Floats are read with a point, whatever the current culture.
					if(a>12)
						float.TryParse(coded[a], NumberStyles.Float, CultureInfo.InvariantCulture, out vf);
					else
						int.TryParse(coded[a], out vi);
					// For a line whose field 3 is "12" and field 13 is "6.5", this gives
					// Quotazione 12 and MediaVoto 6.5, while "x" in field 3 would give 0.
					switch(a)
					{
					case 3:
						Quotazione = vi;
						break ;
					case 4:
						PartiteGiocate = vi;
						break ;
					case 5:
						GolFattiSubiti = vi;
						break ;
					case 6:
						Assist = vi;
						break ;
					case 7:
						Ammonizioni = vi;
						break ;
					case 8:
						Espulsioni = vi;
						break ;
					case 9:
						RigoriTirati = vi;
						break ;
					case 10:
						RigoriRealizzatiParati = vi;
						break ;
					case 11:
						RigoriSbagliati = vi;
						break ;
					case 12:
						RigoriParati = vi;
						break ;
					case 13:
						MediaVoto = vf;
						break ;
					case 14:
						MediaMagic = vf;
						break ;
					case 15:
						SaldoMagicPunti = vf;
						break ;
					default:
						break ;
					}
				}
			}
		}
		
		/// <summary>
		/// This writes the numeric fields, not the Str texts, floats with a point, and ends with a
		/// trailing comma.
		/// Splitting the result gives 17 fields, and the constructor reads only the first 16.
		/// </summary>
		public override string ToString ()
		{
			string str = "";
			str += Squadra+",";
			str += Nome+",";
			str += Ruolo+",";
			str += Quotazione+",";
			str += PartiteGiocate+",";
			str += GolFattiSubiti+",";
			str += Assist+",";
			str += Ammonizioni+",";
			str += Espulsioni+",";
			str += RigoriTirati+",";
			str += RigoriRealizzatiParati+",";
			str += RigoriSbagliati+",";
			str += RigoriParati+",";
			str += MediaVoto.ToString(CultureInfo.InvariantCulture)+",";
			str += MediaMagic.ToString(CultureInfo.InvariantCulture)+",";
			str += SaldoMagicPunti.ToString(CultureInfo.InvariantCulture)+",";
			return (str);
		}
		
		/// <summary>
		/// Gives the same text as ToString, so output from either can be fed back to the
		/// constructor, whose Str fields then hold the numbers as written here.
		/// </summary>
		public string Codifica ()
		{
			string str = "";
			str += Squadra+",";
			str += Nome+",";
			str += Ruolo+",";
			str += Quotazione+",";
			str += PartiteGiocate+",";
			str += GolFattiSubiti+",";
			str += Assist+",";
			str += Ammonizioni+",";
			str += Espulsioni+",";
			str += RigoriTirati+",";
			str += RigoriRealizzatiParati+",";
			str += RigoriSbagliati+",";
			str += RigoriParati+",";
			str += MediaVoto.ToString(CultureInfo.InvariantCulture)+",";
			str += MediaMagic.ToString(CultureInfo.InvariantCulture)+",";
			str += SaldoMagicPunti.ToString(CultureInfo.InvariantCulture)+",";
			return (str);
		}
		
		public void Decodifica (string codifica)
		{
		}

		/// <summary>
		/// Needs the Str fields set, as the constructor leaves them; a null or unreadable text
		/// gives 0, since TryParse fails on it.
		/// </summary>
		public void AggiornaValNum()
		{
			// Same "----" rule as the constructor, so such a record keeps the numbers it already
			// has.
			if (Squadra != "----")
			{
				float vf = 0f;
				List<string> cods = new List<string> ();
				cods.Add(QuotazioneStr);
				cods.Add(PartiteGiocateStr);
				cods.Add(GolFattiSubitiStr);
				cods.Add(AssistStr);
				cods.Add(AmmonizioniStr);
				cods.Add(EspulsioniStr);
				cods.Add(RigoriTiratiStr);
				cods.Add(RigoriRealizzatiParatiStr);
				cods.Add(RigoriSbagliatiStr);
				cods.Add(RigoriParatiStr);
				cods.Add(MediaVotoStr);
				cods.Add(MediaMagicStr);
				cods.Add(SaldoMagicPuntiStr);
			// The list starts at Quotazione, so index a-3 lines each text up with the
			// constructor's field numbering: a = 3 reads cods[0], QuotazioneStr, and a = 13 reads
			// cods[10], MediaVotoStr, the first float.
			for(int a = 3 ; a < 16 ; a++)
			{
				int vi = 0;
				vf = 0f;
				if(a>12)
					float.TryParse(cods[a-3], NumberStyles.Float, CultureInfo.InvariantCulture, out vf);
				else
					int.TryParse(cods[a-3], out vi);
				switch(a)
				{
				case 3:
					Quotazione = vi;
					break ;
				case 4:
					PartiteGiocate = vi;
					break ;
				case 5:
					GolFattiSubiti = vi;
					break ;
				case 6:
					Assist = vi;
					break ;
				case 7:
					Ammonizioni = vi;
					break ;
				case 8:
					Espulsioni = vi;
					break ;
				case 9:
					RigoriTirati = vi;
					break ;
				case 10:
					RigoriRealizzatiParati = vi;
					break ;
				case 11:
					RigoriSbagliati = vi;
					break ;
				case 12:
					RigoriParati = vi;
					break ;
				case 13:
					MediaVoto = vf;
					break ;
				case 14:
					MediaMagic = vf;
					break ;
				case 15:
					SaldoMagicPunti = vf;
					break ;
				default:
					break ;
				}
			}
			}
		}
		
	}
}
