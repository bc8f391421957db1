/*
 * Binds a list of Player objects to rows of the rowPlayersDetail layout for an Android list view.
 * GetView reuses or inflates a row, colours the name by the player's Stato, and fills three
 * statistic columns from the season chosen by GlobalState.TipoStat. It also applies column widths,
 * row height and font size read from GlobalState, and picks a team image from the first three
 * letters of the current-season team. All of these are read again on every GetView call, so a
 * change in GlobalState shows up as soon as rows are redrawn.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace FantAsta
{
    /// <summary>
    /// The list is held by reference, so items added or removed elsewhere are seen on the next
    /// Count or GetView call; it must not be null, or Count throws as soon as the list asks for it.
    /// </summary>
    class PlayerAdapter : BaseAdapter<Player>
    {
        List<Player> players = null;
        /// <summary>
        /// Used both for its LayoutInflater when a new row is needed and as the context for the
        /// text appearance style.
        /// </summary>
        Activity context = null;

        public PlayerAdapter(Activity context, List<Player> players)
            : base()
        {
            this.context = context;
            this.players = players;
        }
        /// <summary>
        /// The position doubles as the row id, so an id names a slot in the list, not a particular
        /// player, and changes if the list is reordered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override Player this[int position]
        {
            get { return this.players[position]; }
        }
        public override int Count
        {
            get { return this.players.Count; }
        }
        /// <summary>
        /// The list view passes back a previously used row as convertView when it has one, so every
        /// value shown is written here on each call rather than only when the row is created.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            Player player = this.players[position];

            String sNaz;

            // Only a brand-new row is inflated; a recycled one keeps the children and layout
            // parameters it already has.
            if (view == null)
            {
                // Inflating with a null parent means the root's layout attributes from the XML are
                // not applied against the list; the sizes of the children are set explicitly
                // further down.
                view = context.LayoutInflater.Inflate(Resource.Layout.rowPlayersDetail, null);
            }

            TextView tvnome = view.FindViewById<TextView>(Resource.Id.rowNome);

            // The style is applied before the colour switch because a text appearance can carry
            // its own colour, which would otherwise replace the one chosen by Stato.
            tvnome.SetTextAppearance(this.context, Resource.Style.calendario_row);

            // A Stato outside these four cases keeps whatever colour the text appearance left.
            switch (player.Stato)
            {
                case TipoStato.Libero: tvnome.SetTextColor(Android.Graphics.Color.White); break;
                case TipoStato.Vorrei: tvnome.SetTextColor(Android.Graphics.Color.Yellow); break;
                case TipoStato.Mio: tvnome.SetTextColor(Android.Graphics.Color.Green); break;
                case TipoStato.AcquistatoDaAltri: tvnome.SetTextColor(Android.Graphics.Color.Cyan); break;
                default: break;
            }

            tvnome.Text = player.Nome;


            // Only the vote average, magic average and games-played columns follow the chosen
            // season; the role below is always taken from the current season.
            switch (GlobalState.TipoStat)
            {
                case TipoStatist.anno13_14:
                    view.FindViewById<TextView>(Resource.Id.rowMV).Text = player.Anno_13_14.MediaVotoStr;
                    view.FindViewById<TextView>(Resource.Id.rowMG).Text = player.Anno_13_14.MediaMagicStr;
                    view.FindViewById<TextView>(Resource.Id.rowPG).Text = player.Anno_13_14.PartiteGiocateStr;
                    break;
                case TipoStatist.anno14_15:
                    view.FindViewById<TextView>(Resource.Id.rowMV).Text = player.Anno_14_15.MediaVotoStr;
                    view.FindViewById<TextView>(Resource.Id.rowMG).Text = player.Anno_14_15.MediaMagicStr;
                    view.FindViewById<TextView>(Resource.Id.rowPG).Text = player.Anno_14_15.PartiteGiocateStr;
                    break;
                case TipoStatist.annoincorso:
                    view.FindViewById<TextView>(Resource.Id.rowMV).Text = player.Anno_in_Corso.MediaVotoStr;
                    view.FindViewById<TextView>(Resource.Id.rowMG).Text = player.Anno_in_Corso.MediaMagicStr;
                    view.FindViewById<TextView>(Resource.Id.rowPG).Text = player.Anno_in_Corso.PartiteGiocateStr;
                    break;
                default:
                    break;
            }

            // The role comes from Anno_in_Corso whatever season is selected, so it reflects the
            // trequartista setting applied when the data was loaded or changed in settings.
            view.FindViewById<TextView>(Resource.Id.rowRuolo).Text = player.Anno_in_Corso.Ruolo;


            // Widths and heights are written into the children's existing LayoutParameters
            // objects, so the sizes held in GlobalState reach every row as it is drawn.
            view.FindViewById<ImageView>(Resource.Id.rowTeam).LayoutParameters.Width = GlobalState.Col_sq;
            view.FindViewById<TextView>(Resource.Id.rowNome).LayoutParameters.Width = GlobalState.Col_no;
            view.FindViewById<TextView>(Resource.Id.rowRuolo).LayoutParameters.Width = GlobalState.Col_ru;
            view.FindViewById<TextView>(Resource.Id.rowMV).LayoutParameters.Width = GlobalState.Col_mv;
            view.FindViewById<TextView>(Resource.Id.rowMG).LayoutParameters.Width = GlobalState.Col_fm;
            view.FindViewById<TextView>(Resource.Id.rowPG).LayoutParameters.Width = GlobalState.Col_pg;

            view.FindViewById<ImageView>(Resource.Id.rowTeam).LayoutParameters.Height = GlobalState.RowH;
            view.FindViewById<TextView>(Resource.Id.rowNome).LayoutParameters.Height = GlobalState.RowH;
            view.FindViewById<TextView>(Resource.Id.rowRuolo).LayoutParameters.Height = GlobalState.RowH;
            view.FindViewById<TextView>(Resource.Id.rowMV).LayoutParameters.Height = GlobalState.RowH;
            view.FindViewById<TextView>(Resource.Id.rowMG).LayoutParameters.Height = GlobalState.RowH;
            view.FindViewById<TextView>(Resource.Id.rowPG).LayoutParameters.Height = GlobalState.RowH;

            // Sizes are given in scaled pixels, so they also follow the user's system font scale.
            view.FindViewById<TextView>(Resource.Id.rowRuolo).SetTextSize(Android.Util.ComplexUnitType.Sp, GlobalState.Col_FontSize);
            view.FindViewById<TextView>(Resource.Id.rowNome).SetTextSize(Android.Util.ComplexUnitType.Sp, GlobalState.Col_FontSize);
            view.FindViewById<TextView>(Resource.Id.rowMG).SetTextSize(Android.Util.ComplexUnitType.Sp, GlobalState.Col_FontSize);
            view.FindViewById<TextView>(Resource.Id.rowMV).SetTextSize(Android.Util.ComplexUnitType.Sp, GlobalState.Col_FontSize);
            view.FindViewById<TextView>(Resource.Id.rowPG).SetTextSize(Android.Util.ComplexUnitType.Sp, GlobalState.Col_FontSize);

            // The team string is cut to its first three characters and uppercased to pick the
            // logo; for example a Squadra of "Abcdef" gives "ABC". Squadra needs at least three
            // characters, since Remove(3) throws on a shorter string.
            sNaz = player.Anno_in_Corso.Squadra.Remove(3).ToUpper();

            switch (sNaz)
            {
                case "ACF": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_ACF32); break;
                case "CAG": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CAG32); break;
                case "CCM": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CCM32); break;
                case "CCR": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CCR32); break;
                case "CEG": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CEG32); break;
                case "CEI": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CEI32); break;
                case "CPA": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CPA32); break;
                case "CPO": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CPO32); break;
                case "CPP": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CPP32); break;
                case "CPS": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CPS32); break;
                case "CTF": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CTF32); break;
                case "CVG": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_CVG32); break;
                case "HLC": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_HLC32); break;
                case "JTD": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_JTD32); break;
                case "KLT": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_KLT32); break;
                case "MSI": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_MSI32); break;
                case "OPC": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_OPC32); break;
                case "PCF": view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.logo_PCF32); break;
                // Any prefix not listed falls back to the generic image001 drawable.
                default: view.FindViewById<ImageView>(Resource.Id.rowTeam).SetImageResource(Resource.Drawable.image001); break;
            }

            return view;
        }
    }
}
