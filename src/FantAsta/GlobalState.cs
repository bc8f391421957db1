/*
 * Holds the app's shared static state and the startup sequence that fills it. InitAll picks a data
 * folder and reads settings from SPOT.ini. Before a fixed cutoff it also loads player statistics
 * from the cloud and merges older seasons by name. It then builds the roster manager, restores
 * each player's saved state from players.ini, and copies everyone into the filtered list.
 * SaveSettings, WriteLastSPOT and SalvaPlayers write back into the same folder, so myDirPathOK
 * must be set before any of them runs. The other helpers sort player lists in place, using the
 * season chosen by TipoStat, or measure text in views.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Widget;
using Android.Content;
using Android.Media;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Graphics;
using Android.Preferences;
using Android.Util;

namespace FantAsta
{
	public class GlobalState
	{
		public static readonly string sdCardPath = global::Android.OS.Environment.ExternalStorageDirectory.Path;
		/// <summary>
		/// Folder on external storage, which InitAll uses only if it already exists; otherwise it
		/// falls back to myDirPathS5.
		/// </summary>
		public static readonly string myDirPath = System.IO.Path.Combine(sdCardPath, "ProgrammazioneFantasta");

		public static readonly string sdCardPathData = global::System.IO.Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "AppProprietaFC1");

		public static readonly string personalPathData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		/// <summary>
		/// Fallback folder under the personal folder, which InitAll creates when it is missing.
		/// </summary>
		public static readonly string myDirPathS5 = System.IO.Path.Combine(personalPathData, "ProgrammazioneFantasta");

		//I files saranno contenuti in questa directory
		public static string myDirPathOK = "";
		public static string NomeAllenatore = "Sconosciuto";


		public static bool MostraSPOT = false;

		public static TipoVersione Vers = TipoVersione.PlayStore;

		public static List<Player> Players_in_Corso;
		public static List<FantAsta.Player> Players_Filtrati;

		public static bool ConTrequartista = true;

		public static RDCloud cloud;

		//RosaInRun = -1 ; PlayerInRun = null; visualizzo le rose delle squadre
		//RosaInRun != -1 ; PlayerInRun != null; visualizzo le rose dei giocatori migliori
		//RosaInRun != -1 ; PlayerInRun = null; mi riferisco alla rosa del giocatore al centro
		public static RoseManager RoseMan;

		public static Player PlayerInRun = null;
		public static int RosaInRun = -1;

		/// <summary>
		/// Credit budget, which LoadSettings overwrites from Crediti_Disponibili in SPOT.ini and
		/// SaveSettings writes back.
		/// </summary>
		public static int FML_Disponibili = 250;

		public static int ScreenWidth;
		public static int ScreenHeight;

		//misure caselle
		public static int Col_FontSize = 20;
		public static int Col_sq = 48;
		public static int Col_ru = 48;
		public static int Col_no = 157;
		public static int Col_mv = 44;
		public static int Col_fm = 44;
		public static int Col_pg = 158;
		public static int RowH = 48;
		public static string Str_no = "";
		public static string Str_mv = "";
		public static string Str_fm = "";
		public static string Str_pg = "";

		//chiave con cui si cerca nel dizionario
		public static TipoStatist TipoStat = TipoStatist.annoincorso;

		//Lista di nomi
		public static List<string> NomiGiocatori;
		public static List<string> NomiSquadre;

		public static string FiltroSquadra = "L-Tutte";
		public static string FiltroRuolo = "L-Tutti";

		/// <summary>
		/// InitAll sets this to 20, 25, 26, 27, 28 and 29 as its stages finish.
		/// </summary>
		public static int InitProgress = 0;

		public static string CaricaRose = "Caricamento";
		public static string LBL_ManRoses = "Gestione Rose";

		//esegue il load da giocatoriDati originali
		public static void InitAll()
		{
			// The folder must be chosen before LoadSettings, since every ini path in this class is
			// combined with myDirPathOK.
			if (Directory.Exists(myDirPath))
			{
				myDirPathOK = myDirPath;
			}
			else
			{
				if (!Directory.Exists(myDirPathS5))
				{
					Directory.CreateDirectory(myDirPathS5);
				}
				myDirPathOK = myDirPathS5;
			}

			LoadSettings();

			InitProgress = 20;

			DateTime tmpMaxDate = new DateTime(2016, 5, 20);

			// Cloud loading and the merge of past seasons run only before a fixed cutoff; the
			// steps after this block iterate Players_in_Corso in either case.
			if (DateTime.Now < tmpMaxDate)
			{
				cloud = new RDCloud();

				Players_in_Corso = cloud.UpdateStatGioc(); //ora veloce a causa server

				InitProgress = 25;

				List<FantAsta.Player> tmpPlayers13_14 = cStat_13_14.ListaStat();
				// No 2014-15 list is in the code base.
				List<FantAsta.Player> tmpPlayers14_15 = new List<FantAsta.Player>();

				// The merge matches players by name and uses positions in NomiGiocatori as indices
				// into Players_in_Corso, so the two lists must stay aligned. Only the first player
				// with a given name gets the stats, and names that are not found are skipped.
				foreach (FantAsta.Player tmpPl in tmpPlayers13_14)
				{
					if (NomiGiocatori.Contains(tmpPl.Nome))
					{
						int tmpIdx = NomiGiocatori.IndexOf(tmpPl.Nome);
						Players_in_Corso[tmpIdx].Anno_13_14 = tmpPl.Anno_13_14;
					}
				}

				InitProgress = 26;

				foreach (FantAsta.Player tmpPl in tmpPlayers14_15)
				{
					if (NomiGiocatori.Contains(tmpPl.Nome))
					{
						int tmpIdx = NomiGiocatori.IndexOf(tmpPl.Nome);
						Players_in_Corso[tmpIdx].Anno_14_15 = tmpPl.Anno_14_15;
					}
				}
			}

			InitProgress = 27;

			// RoseMan must exist before CaricaPlayers, which adds restored players to it;
			// AggiornaProprietaRose runs only after all of them are added.
			RoseMan = new RoseManager();

			RoseMan.LoadRose();

			InitProgress = 28;

			CaricaPlayers();

			RoseMan.AggiornaProprietaRose();

			Players_Filtrati = new List<Player>();
			// The filtered list starts as a copy holding the same Player objects, so a change to a
			// player shows in both lists.
			Players_Filtrati.AddRange(Players_in_Corso);

			InitProgress = 29;
		}

		/// <summary>
		/// Each of the three values has a default when the key is missing, but Boolean.Parse and
		/// Int32.Parse throw if the stored text is malformed.
		/// </summary>
		public static void LoadSettings() {
			String tmpPath = System.IO.Path.Combine (myDirPathOK, "SPOT.ini");

			var mi = new MicroIni.IniFile (tmpPath);

			NomeAllenatore = mi.GetValue ("Generale", "NomeAllenatore", "Sconosciuto");
			ConTrequartista = Boolean.Parse (mi.GetValue ("Generale", "ConTrequartista", "True"));
			FML_Disponibili = Int32.Parse (mi.GetValue ("Generale", "Crediti_Disponibili", "250"));

			// Only the PlayStore version tracks when SPOT was last shown; any other version keeps
			// MostraSPOT unchanged.
			if (Vers != TipoVersione.PlayStore)
				return;

			String tmpData = mi.GetValue ("LastSPOT", "Data", "");
			// On the first run no date is stored, so today is written and MostraSPOT keeps its
			// current value.
			if (tmpData == "") {
				WriteLastSPOT ();
			} else {
				List<String> tmpDateSplitted = SplitString (tmpData, '-');
				// WriteLastSPOT stores the date as day-month-year, so parts 2, 1 and 0 become the
				// year, month and day arguments.
				DateTime tmpLastView = new DateTime (int.Parse (tmpDateSplitted [2]), int.Parse (tmpDateSplitted [1]), int.Parse (tmpDateSplitted [0]));
				TimeSpan tmpTimeTo = new TimeSpan (3, 0, 0, 0);

				// This is true only when strictly more than three days have passed: three days and
				// one hour shows SPOT, exactly three days does not.
				MostraSPOT = (DateTime.Now - tmpLastView) > tmpTimeTo;
			}
		}


		/// <summary>
		/// Writes today's date as dd-MM-yyyy, the format LoadSettings splits on '-'.
		/// </summary>
		public static void WriteLastSPOT() {
			String tmpPath = System.IO.Path.Combine (myDirPathOK, "SPOT.ini");

			var mi = new MicroIni.IniFile (tmpPath);

			String tmpData = DateTime.Now.ToString("dd-MM-yyyy");
			mi.SetValue ("LastSPOT", "Data", tmpData);
			mi.Save ();
		}


		/// <summary>
		/// Writes the three Generale keys that LoadSettings reads; bool.ToString gives "True" or
		/// "False", which Boolean.Parse accepts.
		/// </summary>
		public static void SaveSettings()
		{
			String tmpPath = System.IO.Path.Combine (myDirPathOK, "SPOT.ini");

			var mi = new MicroIni.IniFile (tmpPath);

			mi.SetValue ("Generale", "NomeAllenatore", NomeAllenatore);
			mi.SetValue ("Generale", "ConTrequartista", ConTrequartista.ToString ());
			mi.SetValue ("Generale", "Crediti_Disponibili", FML_Disponibili.ToString ());
			mi.Save ();
		}

		/// <summary>
		/// Keeps empty pieces between separators but drops a trailing empty one: "a--b" gives a,
		/// "", b; "a-" gives a; "" gives an empty list.
		/// </summary>
		public static List<string> SplitString(string Stringa, char sep)
		{
			string tmpStr = "";
			List<string> tmpLst = new List<string>();

			for (int i = 0; i < Stringa.Length; i++)
			{
				if (Stringa[i] == sep)
				{
					tmpLst.Add(tmpStr);
					tmpStr = "";
				}
				else
				{
					tmpStr += Stringa[i];
				}
			}

			if (tmpStr.Length > 0) tmpLst.Add(tmpStr);

			return tmpLst;
		}

		/// <summary>
		/// Width of the smallest box around the drawn text, plus left and right padding.
		/// </summary>
		public static int GetWidthText(TextView tv)
		{
			Rect textBounds = new Rect ();
			tv.Paint.GetTextBounds(tv.Text, 0, tv.Text.Length, textBounds);

			return textBounds.Width() + tv.PaddingLeft + tv.PaddingRight;
		}

		/// <summary>
		/// Height of the same text box, plus top and bottom padding.
		/// </summary>
		public static int GetHeightText(TextView tv)
		{
			Rect textBounds = new Rect ();
			tv.Paint.GetTextBounds(tv.Text, 0, tv.Text.Length, textBounds);

			return textBounds.Height() + tv.PaddingTop + tv.PaddingBottom;
		}

		/// <summary>
		/// Shell sort by ID whose gap halves each pass, so 10 items use gaps 5, 2 and 1. DaMin
		/// false gives ascending IDs and true gives descending. Equal IDs may change order.
		/// </summary>
		public static void OrdinaPerRuolo(List<Player> listagiocatori, bool DaMin)
		{
			//Shell Sort
			for (int step = listagiocatori.Count; (step /= 2) > 0; )
			{
				for (int i = step; i < listagiocatori.Count; i += 1)
				{
					FantAsta.Player insert = listagiocatori[i]; //valore da inserire
					int j;
					for (j = i; j >= step; j -= step)
					{

						if (!DaMin)
						{
							if (listagiocatori[j - step].ID > insert.ID)
							{
								listagiocatori[j] = listagiocatori[j - step];
							}
							else
							{
								break;
							}
						}
						else
						{
							if (listagiocatori[j - step].ID < insert.ID)
							{
								listagiocatori[j] = listagiocatori[j - step];
							}
							else
							{
								break;
							}
						}
					}
					// The held player drops into the slot left after the larger-gap elements
					// shifted up.
					listagiocatori[j] = insert;
				}
			}
		}

		/// <summary>
		/// Same shell sort, ascending by the current season's team name using string.CompareTo.
		/// </summary>
		public static void OrdinaPerSquadra(List<Player> listagiocatori)
		{

			//Shell Sort
			for (int step = listagiocatori.Count; (step /= 2) > 0; )
			{
				for (int i = step; i < listagiocatori.Count; i += 1)
				{
					FantAsta.Player insert = listagiocatori[i]; //valore da inserire
					int j;
					for (j = i; j >= step; j -= step)
					{
						if (listagiocatori[j - step].Anno_in_Corso.Squadra.CompareTo(insert.Anno_in_Corso.Squadra) > 0)
						{
							listagiocatori[j] = listagiocatori[j - step];
						}
						else
						{
							break;
						}
					}
					listagiocatori[j] = insert;
				}
			}
		}
		/// <summary>
		/// Names are sorted separately, and each player is found again through the first position
		/// of its name in the unsorted copy; a position once taken is blanked, so players sharing
		/// a name each come back once.
		/// </summary>
		public static void OrdinaPerNome(List<Player> listagiocatori, bool DallaA)
		{
			List<string> tmpListNomi = new List<string>();
			List<string> tmpListNomiOrd = new List<string>();

			foreach (Player pl in listagiocatori)
			{
				tmpListNomiOrd.Add(pl.Nome);
			}

			tmpListNomi.AddRange(tmpListNomiOrd);
			tmpListNomi.Sort();

			if (!DallaA)
			{
				// Reversing the ascending sort gives Z to A when DallaA is false.
				tmpListNomi.Reverse();
			}

			List<Player> tmpListPlay = new List<Player>();
			for (int i = 0; i < tmpListNomi.Count; i++)
			{
				int tmpIdx = tmpListNomiOrd.IndexOf(tmpListNomi[i]);
				tmpListPlay.Add(listagiocatori[tmpIdx]);
				tmpListNomiOrd[tmpIdx] = null;
			}

			listagiocatori.Clear();
			listagiocatori.AddRange(tmpListPlay);
		}

		/// <summary>
		/// TipoStat picks the 13_14 season, the 14_15 season, or, for any other value, the current
		/// one; isMagic picks MediaMagic over MediaVoto. Fit and every compared Val use the same
		/// switch, so both sides come from the same season and field.
		/// </summary>
		public static void OrdinaPerMediaVoto(List<Player> listagiocatori, bool DalPiuAlto, bool isMagic)
		{
			//Shell Sort
			for (int step = listagiocatori.Count; (step /= 2) > 0; )
			{
				for (int i = step; i < listagiocatori.Count; i += 1)
				{
					FantAsta.Player insert = listagiocatori[i]; //valore da inserire
					float Fit = 0f;
					switch (TipoStat)
					{
						case TipoStatist.anno13_14:
							if (isMagic)
							{
								Fit = insert.Anno_13_14.MediaMagic;
							}
							else
							{
								Fit = insert.Anno_13_14.MediaVoto;
							}
							break;
						case TipoStatist.anno14_15:
							if (isMagic)
							{
								Fit = insert.Anno_14_15.MediaMagic;
							}
							else
							{
								Fit = insert.Anno_14_15.MediaVoto;
							}
							break;
						default:
							if (isMagic)
							{
								Fit = insert.Anno_in_Corso.MediaMagic;
							}
							else
							{
								Fit = insert.Anno_in_Corso.MediaVoto;
							}
							break;
					}
					int j = i;
					// DalPiuAlto false shifts while the earlier value is larger, giving ascending
					// order; true shifts while it is smaller, so 6.5, 5.0, 7.0 becomes 7.0, 6.5,
					// 5.0.
					if (!DalPiuAlto)
					{
						for (j = i; j >= step; j -= step)
						{
							float Val = 0f;
							switch (TipoStat)
							{
								case TipoStatist.anno13_14:
									if (isMagic)
									{
										Val = listagiocatori[j - step].Anno_13_14.MediaMagic;
									}
									else
									{
										Val = listagiocatori[j - step].Anno_13_14.MediaVoto;
									}
									break;
								case TipoStatist.anno14_15:
									if (isMagic)
									{
										Val = listagiocatori[j - step].Anno_14_15.MediaMagic;
									}
									else
									{
										Val = listagiocatori[j - step].Anno_14_15.MediaVoto;
									}
									break;
								default:
									if (isMagic)
									{
										Val = listagiocatori[j - step].Anno_in_Corso.MediaMagic;
									}
									else
									{
										Val = listagiocatori[j - step].Anno_in_Corso.MediaVoto;
									}
									break;
							}
							if (Val > Fit)
							{
								listagiocatori[j] = listagiocatori[j - step];
							}
							else
							{
								break;
							}
						}
					}
					else
					{
						for (j = i; j >= step; j -= step)
						{
							float Val = 0f;
							switch (TipoStat)
							{
								case TipoStatist.anno13_14:
									if (isMagic)
									{
										Val = listagiocatori[j - step].Anno_13_14.MediaMagic;
									}
									else
									{
										Val = listagiocatori[j - step].Anno_13_14.MediaVoto;
									}
									break;
								case TipoStatist.anno14_15:
									if (isMagic)
									{
										Val = listagiocatori[j - step].Anno_14_15.MediaMagic;
									}
									else
									{
										Val = listagiocatori[j - step].Anno_14_15.MediaVoto;
									}
									break;
								default:
									if (isMagic)
									{
										Val = listagiocatori[j - step].Anno_in_Corso.MediaMagic;
									}
									else
									{
										Val = listagiocatori[j - step].Anno_in_Corso.MediaVoto;
									}
									break;
							}
							if (Val < Fit)
							{
								listagiocatori[j] = listagiocatori[j - step];
							}
							else
							{
								break;
							}
						}
					}
					listagiocatori[j] = insert;
				}
			}
		}
		/// <summary>
		/// Same shell sort and direction rule as OrdinaPerMediaVoto, keyed on the integer
		/// PartiteGiocate of the season chosen by TipoStat.
		/// </summary>
		public static void OrdinaPerPartiteGiocate(List<Player> listagiocatori, bool DalPiuAlto)
		{
			//Shell Sort
			for (int step = listagiocatori.Count; (step /= 2) > 0; )
			{
				for (int i = step; i < listagiocatori.Count; i += 1)
				{
					FantAsta.Player insert = listagiocatori[i]; //valore da inserire
					int Fit = 0;
					switch (TipoStat)
					{
						case TipoStatist.anno13_14:
							Fit = insert.Anno_13_14.PartiteGiocate;
							break;
						case TipoStatist.anno14_15:
							Fit = insert.Anno_14_15.PartiteGiocate;
							break;
						default:
							Fit = insert.Anno_in_Corso.PartiteGiocate;
							break;
					}
					int j = i;
					if (!DalPiuAlto)
					{
						for (j = i; j >= step; j -= step)
						{
							int Val = 0;
							switch (TipoStat)
							{
								case TipoStatist.anno13_14:
									Val = listagiocatori[j - step].Anno_13_14.PartiteGiocate;
									break;
								case TipoStatist.anno14_15:
									Val = listagiocatori[j - step].Anno_14_15.PartiteGiocate;
									break;
								default:
									Val = listagiocatori[j - step].Anno_in_Corso.PartiteGiocate;
									break;
							}
							if (Val > Fit)
							{
								listagiocatori[j] = listagiocatori[j - step];
							}
							else
							{
								break;
							}
						}
					}
					else
					{
						for (j = i; j >= step; j -= step)
						{
							int Val = 0;
							switch (TipoStat)
							{
								case TipoStatist.anno13_14:
									Val = listagiocatori[j - step].Anno_13_14.PartiteGiocate;
									break;
								case TipoStatist.anno14_15:
									Val = listagiocatori[j - step].Anno_14_15.PartiteGiocate;
									break;
								default:
									Val = listagiocatori[j - step].Anno_in_Corso.PartiteGiocate;
									break;
							}
							if (Val < Fit)
							{
								listagiocatori[j] = listagiocatori[j - step];
							}
							else
							{
								break;
							}
						}
					}
					listagiocatori[j] = insert;
				}
			}
		}

		/// <summary>
		/// Returns the matching players in Players_in_Corso order, not IDs order. Each match
		/// removes its ID from the caller's list, so afterwards IDs holds only unmatched IDs. A
		/// player ID listed once matches only the first player with that ID.
		/// </summary>
		public static List<Player> GetListaByIDs(List<int> IDs)
		{
			List<Player> tmpLst = new List<Player>();
			if (IDs.Count > 0)
			{
				foreach (Player tmpP in Players_in_Corso)
				{
					// Once every ID has been found, no more lookups are made, though the loop
					// still walks the rest of the players.
					if (IDs.Count > 0)
					{
						if (IDs.Contains(tmpP.ID))
						{
							tmpLst.Add(tmpP);
							IDs.Remove(tmpP.ID);
						}
					}
				}
			}
			return tmpLst;
		}

		/// <summary>
		/// Reads Generale entries whose keys parse as integers and gives each value to the player
		/// with that ID; non-numeric keys and unknown IDs are ignored. SalvaPlayers writes keys
		/// like "007", which TryParse reads as 7.
		/// </summary>
		public static void CaricaPlayers()
		{
			String tmpPath = System.IO.Path.Combine (myDirPathOK, "players.ini");
			MicroIni.IniFile mi = new MicroIni.IniFile(tmpPath);
			mi.SelectSection ("Generale");

			while (mi.AdvanceEntry ()) {
				int tmpID = 0;

				if (Int32.TryParse (mi.CurrentKey, out tmpID)) {
					foreach (Player pl in GlobalState.Players_in_Corso) {
						if (pl.ID != tmpID)
							continue;

						pl.Decodifica = mi.CurrentValue;

						// The roster check runs after the decoded value is applied. Acquired or
						// arrived players with RosaID 0 or higher go into RoseMan, which must
						// already exist.
						if ((pl.Stato == TipoStato.Acquisito || pl.Stato == TipoStato.Arrivato) && pl.RosaID >= 0)
							GlobalState.RoseMan.AddGiocatore (pl);

						break;
					}
				}
			}
		}

		/// <summary>
		/// Writes every player's Codifica under its ID zero-padded to three digits, so ID 7 becomes
		/// key "007" and ID 1234 stays "1234".
		/// </summary>
		public static void SalvaPlayers()
		{
			String tmpPath = System.IO.Path.Combine (myDirPathOK, "players.ini");
			MicroIni.IniFile mi = new MicroIni.IniFile(tmpPath);

			foreach (Player pl in GlobalState.Players_in_Corso) {
				mi.SetValue ("Generale", pl.ID.ToString ("D3"), pl.Codifica);
			}

			mi.Save ();
		}


	}
}
