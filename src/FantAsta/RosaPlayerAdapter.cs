/*
 * Binds a list of Player objects to list rows, one row per player. Each row shows the player's
 * name, role and value, colours the name and role by role, and picks a club logo by looking up the
 * first three letters of the team name. GetView either reuses the row view it is handed or
 * inflates a new one, then resets every field it manages. The lookup table from three-letter keys
 * to logo indexes is built on the first row drawn and kept in IndiciSquadre.Loghi. Later rows, and
 * later adapters, reuse that table.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics ; 
using Android.Views;
using Android.Widget;

namespace FantAsta 
{

  
	class RosaPlayerAdapter : BaseAdapter<Player>
	{
		/// <summary>
		/// The caller's list itself, not a copy. Count and the indexer read it live, so its order
		/// is the row order.
		/// </summary>
		private List<Player> _list;
		/// <summary>
		/// Used only to reach the LayoutInflater when a row has to be built.
		/// </summary>
		private Activity _context;

		public RosaPlayerAdapter(Activity context, List<Player> list)
		{
			_context = context;
			_list = list;

		}

		/// <summary>
		/// The id is the row position, so it does not follow a player if the list is reordered.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override Player this[int position]
		{
			get
			{ return _list[position]; }
		}

		public override int Count
		{
			get { return _list.Count; }
		}

		/// <summary>
		/// A recycled row still shows the previous player's text, colours and logo. Every value
		/// below is therefore set again, and each switch has a default branch, so nothing from the
		/// earlier row survives.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			 Player item = _list[position];

			View view = convertView;

			// Inflated with no parent only when the list view has no spare row to hand back.
			if (view == null) 
				view = _context.LayoutInflater.Inflate(Resource.Layout.pRosaItemTemplate , null);
			view.FindViewById<TextView>(Resource.Id.tvName).Text = item.Nome;
			
			// The tvSquadra field is given the role string, the same value the colour switch below
			// reads.
			view.FindViewById<TextView>(Resource.Id.tvSquadra).Text = item.Anno_in_Corso.Ruolo;
			view.FindViewById<TextView>(Resource.Id.tvValore).Text = item.Valore.ToString();

            // The match is exact and case-sensitive. For example "por" or an empty role falls
            // through to the red default.
            switch (item.Anno_in_Corso.Ruolo) 
			{
			case ("Por"):
				{
					view.FindViewById<TextView>(Resource.Id.tvName).SetTextColor(Android.Graphics.Color.Yellow);
					view.FindViewById<TextView>(Resource.Id.tvSquadra).SetTextColor(Android.Graphics.Color.Yellow) ; 
					break;
				}
			case ("Dif"):
				{
					view.FindViewById<TextView>(Resource.Id.tvName).SetTextColor(Android.Graphics.Color.Green);
                    view.FindViewById<TextView>(Resource.Id.tvSquadra).SetTextColor(Android.Graphics.Color.Green);
					break;
				}
			case ("Cen"):
				{
					view.FindViewById<TextView>(Resource.Id.tvName).SetTextColor(Android.Graphics.Color.DarkCyan);
                    view.FindViewById<TextView>(Resource.Id.tvSquadra).SetTextColor(Android.Graphics.Color.DarkCyan);
					break;
				}
			case ("Att"):
				{
					view.FindViewById<TextView>(Resource.Id.tvName).SetTextColor(Android.Graphics.Color.DarkViolet);
                    view.FindViewById<TextView>(Resource.Id.tvSquadra).SetTextColor(Android.Graphics.Color.DarkViolet);
					break;
				}
			default :
				{
					view.FindViewById<TextView>(Resource.Id.tvName).SetTextColor(Android.Graphics.Color.Red);
                    view.FindViewById<TextView>(Resource.Id.tvSquadra).SetTextColor(Android.Graphics.Color.Red);
					break;
				}
			}

            //Team Logo
            string strsq = item.Anno_in_Corso.Squadra.Remove(3).ToUpper();
            // -1 means no known club and leads to the default icon below.
            int squadra = -1;
            // Remove(3) kept only the first three characters, so a team name shorter than three
            // characters throws before this point. ToUpper makes the key case-insensitive. For
            // example "int..." or "Int..." both become "INT" and find index 10.
            if (strsq!=null)
            {
                // The club table is built once, on the first row drawn, and then shared through
                // IndiciSquadre.Loghi by every later call. Entries added elsewhere before
                // that first call would stop this block from running.
                if (IndiciSquadre.Loghi == null)
                {
                    // The capacity of 29 is only a sizing hint. Twenty clubs are added, each
                    // under the first three letters of its name, as strsq holds them.
                    Dictionary<string, int > res=new Dictionary<string,int>(29);
                    // Keys must be unique, because Dictionary.Add throws on a duplicate key. Each
                    // value must equal the case number of its logo in the switch below.
                    res.Add ("FIO", 0);
                    res.Add ("ROM", 1);
                    res.Add ("BOL", 2);
                    res.Add ("CAG", 3);
                    res.Add ("CAT", 4);
                    res.Add ("CHI", 5);
                    res.Add ("EMP", 6);
                    res.Add ("FRO", 7);
                    res.Add ("GEN", 8);
                    res.Add ("VER", 9);
                    res.Add ("INT", 10);
                    res.Add ("JUV", 11);
                    res.Add ("LAZ", 12);
                    res.Add ("MIL", 13);
                    res.Add ("NAP", 14);
                    res.Add ("PAL", 15);
                    res.Add ("PAR", 16);
                    res.Add ("SAM", 17);
                    res.Add ("SAS", 18);
                    res.Add ("TOR", 19);
                    // Published only once filled, so later calls never see a half-built table.
                    IndiciSquadre.Loghi = res;
                }
                // On a miss TryGetValue sets squadra to 0, which would show the logo for index 0.
                // Resetting it to -1 sends unknown teams to the default icon. For example "XYZ" is
                // not in the table, so squadra becomes -1.
                if (!IndiciSquadre.Loghi.TryGetValue(strsq, out squadra))
                {
                    squadra = -1;
                }
            }
            // Turns the index found above into a drawable. Adding a club means adding both a
            // dictionary entry and a case here with the same number.
            switch (squadra)
            {
                case (0):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.fiorentina);
                                break;
                     }
                case (1):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.roma);
                                break;
                     }
                case (2):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.bologna);
                                break;
                     }
                case (3):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.cagliari);
                                break;
                     }
                case (4):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.catania);
                                break;
                     }
                case (5):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.chievo);
                                break;
                     }
                case (6):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.empoli);
                                break;
                     }
                case (7):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.frosinone );
                                break;
                     }
                case (8):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.genoa);
                                break;
                     }
                case (9):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.heallasverona );
                                break;
                     }
                case (10):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.inter);
                                break;
                     }
                case (11):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.juventus);
                                break;
                     }
                case (12):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.lazio);
                                break;
                     }
                case (13):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.milan);
                                break;
                     }
                case (14):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.napoli);
                                break;
                     }
                case (15):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.palermo);
                                break;
                     }
                case (16):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.parma);
                                break;
                     }
                case (17):
                     {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.sampdoria);
                                break;
                     }
                case (18):
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.sassolo );
                                break;
                     }
                case (19):
                     {
                        view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.torino);
                        break;
                     }
                // Reached for -1, and for any index with no case, so the recycled row's old logo
                // is always replaced.
                default:
                    {
                                view.FindViewById<ImageView>(Resource.Id.imagePlayer).SetImageResource(Resource.Drawable.icon );
                        break;
                    }
            }                

			// The same view that was passed in, when reused, goes back to the list view.
			return view;
		}

	}

}
