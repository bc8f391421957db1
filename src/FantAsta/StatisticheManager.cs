/*
 * Turns one player's statistics for a chosen season into a fixed list of labelled rows and shows
 * them in an Android list screen. When the StatPlayer activity starts, it passes
 * GlobalState.PlayerInRun to StatisticheManager.GetStatByPlayer. That method picks the season from
 * GlobalState.TipoStat, copies that season's string values and team into StatStruct rows, and asks
 * GetScudo for the team badge. StatAdapter then binds each row's image, description and value to
 * one inflated list-item view.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace FantAsta
{
    /// <summary>
    /// Static helper with no instance state, though GetScudo fills the shared IndiciSquadre.Scudi
    /// lookup on first use.
    /// </summary>
    public class StatisticheManager
    {
        /// <summary>
        /// Returns 13 rows in a fixed order: the player's name and role with the team badge, then
        /// the averages, games, goals, assist, penalty, booking and sending-off rows. Only the
        /// season chosen by GlobalState.TipoStat is read, so calling this again after TipoStat
        /// changes gives different values for the same player.
        /// </summary>
        public static List<StatStruct> GetStatByPlayer(Player P)
        {
            string ruolo="";
            string mediavoto = "";
            string mediamagic = "";
            string partigiocate = "";
            string golfatti = "";
            string golsubiti = "";
            string assist = "";
            string rigorisbagliati = "";
            string rigoritirati = "";
            string rigorirealizzatiparati = "";
            string ammonizioni = "";
            string espulsioni = "";
            string rigoreparato = "";
            // Holds a drawable resource id from GetScudo, not a team index.
            int scudo = 0;
            List<StatStruct> lstat=new List<StatStruct>();
            // anno13_14 and anno14_15 read their own season objects, and every other TipoStat
            // value falls through to Anno_in_Corso.
            switch (GlobalState.TipoStat)
            {
                case TipoStatist.anno13_14:
                    scudo = GetScudo(P.Anno_13_14.Squadra);
                    ruolo = P.Anno_13_14.Ruolo;
                    mediavoto = P.Anno_13_14.MediaVotoStr;
                    mediamagic = P.Anno_13_14.MediaMagicStr;
                    partigiocate = P.Anno_13_14.PartiteGiocateStr;
                    // A player with role "P" has one goals figure, GolFattiSubitiStr, which goes
                    // in the "Gol Subiti" row; the other goals row gets the literal text "Gol
                    // Subiti". For any other role the figure goes in the "Gol Fatti" row, and the
                    // label text goes in "Gol Subiti".
                    if (ruolo == "P")
                    {
                        golfatti = "Gol Subiti";
                        golsubiti = P.Anno_13_14.GolFattiSubitiStr;
                    }
                    else
                    {
                        golfatti = P.Anno_13_14.GolFattiSubitiStr;
                        golsubiti = "Gol Subiti";
                    }
                    assist = P.Anno_13_14.AssistStr;
                    rigorisbagliati = P.Anno_13_14.RigoriSbagliatiStr;
                    rigoritirati = P.Anno_13_14.RigoriTiratiStr;
                    rigorirealizzatiparati = P.Anno_13_14.RigoriRealizzatiParatiStr;
                    ammonizioni = P.Anno_13_14.AmmonizioniStr;
                    espulsioni = P.Anno_13_14.EspulsioniStr;
                    rigoreparato = P.Anno_13_14.RigoriParatiStr;
                    break;
                case TipoStatist.anno14_15:
                    scudo = GetScudo(P.Anno_14_15.Squadra);
                    ruolo = P.Anno_14_15.Ruolo;
                    mediavoto = P.Anno_14_15.MediaVotoStr;
                    mediamagic = P.Anno_14_15.MediaMagicStr;
                    partigiocate = P.Anno_14_15.PartiteGiocateStr;
                    if (ruolo == "P")
                    {
                        golfatti = "Gol Subiti";
                        golsubiti = P.Anno_14_15.GolFattiSubitiStr;
                    }
                    else
                    {
                        golfatti = P.Anno_14_15.GolFattiSubitiStr;
                        golsubiti = "Gol Subiti";
                    }
                    assist = P.Anno_14_15.AssistStr;
                    rigorisbagliati = P.Anno_14_15.RigoriSbagliatiStr;
                    rigoritirati = P.Anno_14_15.RigoriTiratiStr;
                    rigorirealizzatiparati = P.Anno_14_15.RigoriRealizzatiParatiStr;
                    ammonizioni = P.Anno_14_15.AmmonizioniStr;
                    espulsioni = P.Anno_14_15.EspulsioniStr;
                    rigoreparato = P.Anno_14_15.RigoriParatiStr;
                    break;
                // Reads the same fields as the two season cases, in a different order; the order
                // doesn't change the result.
                default:
                    scudo = GetScudo(P.Anno_in_Corso.Squadra);
                    ruolo = P.Anno_in_Corso.Ruolo;
                    mediavoto = P.Anno_in_Corso.MediaVotoStr;
                    mediamagic = P.Anno_in_Corso.MediaMagicStr;
                    partigiocate = P.Anno_in_Corso.PartiteGiocateStr;
                    if (ruolo == "P")
                    {
                        golfatti = "Gol Subiti";
                        golsubiti = P.Anno_in_Corso.GolFattiSubitiStr;
                    }
                    else
                    {
                        golfatti = P.Anno_in_Corso.GolFattiSubitiStr;
                        golsubiti = "Gol Subiti";
                    }
                    assist = P.Anno_in_Corso.AssistStr;
                    rigorirealizzatiparati = P.Anno_in_Corso.RigoriRealizzatiParatiStr;
                    rigoreparato = P.Anno_in_Corso.RigoriParatiStr;
                    rigorisbagliati = P.Anno_in_Corso.RigoriSbagliatiStr;
                    rigoritirati = P.Anno_in_Corso.RigoriTiratiStr;
                    ammonizioni = P.Anno_in_Corso.AmmonizioniStr;
                    espulsioni = P.Anno_in_Corso.EspulsioniStr;
                    break;
            }
            // Row order here is the display order in the list. The first row's image is the badge,
            // its description is the player name, and its value is the role code.
            lstat.Add(new StatStruct { image = scudo, Descrizione = P.Nome, Valore = ruolo });
            // A value of -1 marks rows that carry no icon of their own.
            lstat.Add(new StatStruct { image = -1, Descrizione = "Media Voto", Valore = mediavoto });
            lstat.Add(new StatStruct { image = -1, Descrizione = "Media Magic", Valore = mediamagic });
            lstat.Add(new StatStruct { image = -1, Descrizione = "Parite Giocate", Valore = partigiocate });
            lstat.Add(new StatStruct { image = Resource.Drawable.palla, Descrizione = "Gol Fatti", Valore = golfatti });
            lstat.Add(new StatStruct { image = Resource.Drawable.palla, Descrizione = "Gol Subiti", Valore = golsubiti });
            lstat.Add(new StatStruct { image = Resource.Drawable.assist, Descrizione = "Assist", Valore = assist });
            lstat.Add(new StatStruct { image = Resource.Drawable.parato, Descrizione = "Rigori Realizzati", Valore = rigorirealizzatiparati });
            lstat.Add(new StatStruct { image = Resource.Drawable.parato, Descrizione = "Rigori Parati", Valore = rigoreparato });
            lstat.Add(new StatStruct { image = Resource.Drawable.rigoresbagliato, Descrizione = "Rigori Sbagliati", Valore = rigorisbagliati });
            lstat.Add(new StatStruct { image = Resource.Drawable.rigore, Descrizione = "Rigori Tirati", Valore = rigoritirati });
            lstat.Add(new StatStruct { image = Resource.Drawable.rosso, Descrizione = "Ammonizioni", Valore = ammonizioni });
            lstat.Add(new StatStruct { image = Resource.Drawable.espulsione, Descrizione = "Espulsioni", Valore = espulsioni });
            return lstat;
        }
        /// <summary>
        /// Maps a team name to a badge drawable in two steps: the first three letters, upper-cased,
        /// give an index through IndiciSquadre.Scudi, and the index gives the drawable. For
        /// example, "Juventus" becomes "JUV", then index 4, then Resource.Drawable.scudoradiu.
        /// </summary>
        static int GetScudo(string squadra)
        {
            
            // Keeps only the first three characters. A null name, or one too short for Remove(3),
            // throws here before any lookup.
            string name = squadra.Remove(3).ToUpper();
           
            // Builds the 20-entry prefix table only when no table has been stored yet. Later calls
            // reuse whatever dictionary IndiciSquadre.Scudi holds. Each key is added once, because
            // Add would throw on a repeated key.
            if (IndiciSquadre.Scudi == null)
            {
                Dictionary<string, int> Dic = new Dictionary<string, int>();
                Dic.Add("BOL", 0);
                Dic.Add("ATA", 1);
                Dic.Add("FIO", 2);
                Dic.Add("VER", 3);
                Dic.Add("JUV", 4);
                Dic.Add("SAM", 5);
                Dic.Add("CAT", 6);
                Dic.Add("NAP", 7);
                Dic.Add("CES", 8);
                Dic.Add("LAZ", 9);
                Dic.Add("EMP", 10);
                Dic.Add("GEN", 11);
                Dic.Add("PAL", 12);
                Dic.Add("PAR", 13);
                Dic.Add("MIL", 14);
                Dic.Add("INT", 15);
                Dic.Add("SAS", 16);
                Dic.Add("ROM", 17);
                Dic.Add("UDI", 18);
                Dic.Add("CHI", 19);
                IndiciSquadre.Scudi = Dic;
            }
            // A prefix not found in the table skips the switch and gets the generic icon at the
            // end.
            int indice=-1;
            if (IndiciSquadre.Scudi.TryGetValue (name, out indice))
            {
                      
                switch (indice)
                {
                     case 0:
                        return Resource.Drawable.scudobolo;
                     case 1:
                         return Resource.Drawable.scudoatalanta;
                     case 2:
                        return Resource.Drawable.scudofiorentina;
                    case 3:
                         return Resource.Drawable.scudoverona;
                     case 4:
                         return Resource.Drawable.scudoradiu;
                    case 5:
                         return Resource.Drawable.scudosamp;
                    case 6:
                        return Resource.Drawable.scudocastel;
                     case 7:
                         return Resource.Drawable.scudonapoli;
                     case 8:
                         return Resource.Drawable.scudocesena;
                     case 9:
                         return Resource.Drawable.scudolaziocompleto;
                    case 10:
                        return Resource.Drawable.scudoempoli;
                    case 11:
                        return Resource.Drawable.scudogenova;
                     case 12:
                         return Resource.Drawable.scudopalermo;
                    case 13:
                        return Resource.Drawable.scudoparma;
                    case 14:
                        return Resource.Drawable.scudomilan;
                     case 15:
                         return Resource.Drawable.scudointer;
                    case 16:
                         return Resource.Drawable.scudosassuolo;
                    case 17:
                         return Resource.Drawable.scudoroma;
                    case 18:
                         return Resource.Drawable.scudoudinese;
                    case 19:
                         return Resource.Drawable.scudochievo;
                     // Reached only if the stored table maps a prefix to an index outside 0 to 19,
                     // which can happen if the table was filled by some other code.
                     default:
                         return Resource.Drawable.iconfanta;
                
                }
            }
            // Fallback for unknown prefixes, so every call yields a usable drawable id.
            return Resource.Drawable.iconfanta;
        }
        
    }

    /// <summary>
    /// One list row: a drawable id, a label and a display value, all preset so that an unset field
    /// still has a value.
    /// </summary>
    public class StatStruct
    {
        public int image = -1;
        public string Descrizione = "";
        public string Valore = "";
        public StatStruct()
        {

        }
    }

    /// <summary>
    /// Binds a StatStruct list to list-item views. It holds the list it was given rather than a
    /// copy, so later changes to that list show up on the next redraw.
    /// </summary>
    class StatAdapter : BaseAdapter<StatStruct>
    {
        List<StatStruct> items;
        Activity context;
        public StatAdapter(Activity context, List<StatStruct> items) : base()
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// Uses the row position as the id, since rows have no id of their own.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override StatStruct this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Each call fully rewrites the image, both texts and the background, so a recycled view
        /// shows nothing left over from its previous row.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {


            var item = items[position];

            View view = convertView; // re-use an existing view, if one is available
            if (view == null)
            {
                // Inflated with no parent view, so the layout's own root layout parameters are not
                // applied against the ListView.
                view = context.LayoutInflater.Inflate(Resource.Layout.elementolistastatori, null);
            }
            view.FindViewById<ImageView>(Resource.Id.imageView1).SetImageResource
                (item.image);
            view.FindViewById<TextView>(Resource.Id.textView1).Text = item.Descrizione;
            view.FindViewById<TextView>(Resource.Id.textView2).Text = item.Valore;
            // Sets the background on every bind, recycled views included.
            view.SetBackgroundResource(Resource.Drawable.silver);
            return view;
        }
    }



    /// <summary>
    /// Screen showing the statistics of the player stored in GlobalState.PlayerInRun.
    /// </summary>
    [Activity(Label = "StatPlayer")]
    public class StatPlayer : Activity
    {
        ListView mlistView;
        /// <summary>
        /// Android calls this before OnStart, so mlistView is already set when OnStart uses it.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.StatLayer);

            mlistView = FindViewById<ListView>(Resource.Id.listView1);

            Title = "Statistiche Giocatore";

        }

        /// <summary>
        /// Rebuilds the adapter each time the activity becomes visible. Coming back to the screen
        /// therefore picks up a changed PlayerInRun or TipoStat.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            // PlayerInRun must be set before this screen starts, because GetStatByPlayer reads its
            // season data and team name directly.
            mlistView.Adapter = new StatAdapter(this, StatisticheManager.GetStatByPlayer(GlobalState.PlayerInRun));

        }


    }



}
