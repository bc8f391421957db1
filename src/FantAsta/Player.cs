/*
 * Holds one player's name, roster state and three season statistics records. The constructor fills
 * only the season named by its first argument and takes the name from it. Codifica and Decodifica
 * write and read StatoInt, RosaID and Valore as one comma-separated text, in that order.
 */
using System;

namespace FantAsta
{
	public class Player
	{
		public int ID = 0;
		public string Nome;
		public int RosaID = -1;
		public TipoStato Stato;
		public bool IsTitolo = false;
		public bool IsTrequartista = false;
		public string RuoloNonTreq = "";

		public PlayerStatistica Anno_13_14 = new PlayerStatistica ();
		public PlayerStatistica Anno_14_15 = new PlayerStatistica ();
		public PlayerStatistica Anno_in_Corso = new PlayerStatistica ();

		public int Valore = 1;
		

		public Player () 
		{}

		/// <summary>
		/// Other seasons keep their empty default records, and an anno that matches no case leaves
		/// Nome null.
		/// </summary>
		public Player (TipoStatist anno, string codifica)
		{
			switch(anno)
			{
			case TipoStatist.anno13_14: 
				Anno_13_14 = new PlayerStatistica (codifica);
				Nome = Anno_13_14.Nome;
				break;
			case TipoStatist.anno14_15: 
				Anno_14_15 = new PlayerStatistica (codifica);
				Nome = Anno_14_15.Nome;
				break;
			case TipoStatist.annoincorso: 
				Anno_in_Corso = new PlayerStatistica (codifica);
				Nome = Anno_in_Corso.Nome;
				break;
			}
		}

		/// <summary>
		/// Any other state reads as 0 and any other number writes NonTitolare, so after a round
		/// trip those states come back as NonTitolare.
		/// </summary>
		public int StatoInt 
		{
			get{
				switch (Stato)
				{
				case TipoStato.Titolarissimo:
					return 1 ;
				case TipoStato.Titolare:
					return 2 ;
				case TipoStato.Ballottaggio:
					return 3 ;
				default:
					return 0;
				}
			}
			set{
				switch (value)
				{
				case 1:
					Stato = TipoStato.Titolarissimo ;
					break ;
				case 2:
					Stato = TipoStato.Titolare ;
					break ;
				case 3:
					Stato = TipoStato.Ballottaggio ;
					break ;
				default:
					Stato = TipoStato.NonTitolare ;
					break ;
				}
			}
		}

		public int SquadraID
		{
			get{
				if (GlobalState.NomiSquadre != null && Anno_in_Corso != null)
						return GlobalState.NomiSquadre.IndexOf(Anno_in_Corso.Squadra);
				return -1;
			}
		}

		public string Codifica
		{
			get{
				string str = "";
				str += StatoInt + "," + RosaID + "," + Valore;
				return str;
			}
		}

		public string Decodifica
		{
			set{
				// For "2,5,10" this sets Titolare, RosaID 5 and Valore 10; absent trailing fields
				// keep their current values, and int.Parse throws on text that is not a number.
				string[] coded = value.Split(',');
				if (coded.Length > 0 )
					StatoInt = int.Parse( coded[0] );
				if (coded.Length > 1 )
					RosaID = int.Parse( coded[1] );
				if (coded.Length > 2 )
					Valore = int.Parse( coded[2] );
			}
		}
	}
}
