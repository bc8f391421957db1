/*
 * Feeds a list view with one row per squad, inflating RosaCellLayout only when no recycled view is
 * passed in and filling it from the Rosa fields: the name, coloured by ownership, and the per-role
 * counts. The adapter keeps the list reference it receives, so each GetView call shows the squads'
 * current values, which depend on counts already computed by AggiornaProprieta.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace FantAsta
{
    class RosaAdapter : BaseAdapter<Rosa>
    {
        private List<Rosa> _items;
        private Activity _context;

        public RosaAdapter(Activity context, List<Rosa> items)
        {
            this._context = context;
            this._items = items;
        }

        public override long GetItemId(int position)
        {
            // The row position doubles as the item ID, so IDs shift if the list changes.
            return position;
        }

        public override Rosa this[int position]
        {
            get { return _items[position]; }
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Rosa rowItem = _items[position];

            View view = convertView;
            if (view == null)
                view = _context.LayoutInflater.Inflate(Resource.Layout.RosaCellLayout, null);

            view.FindViewById<TextView>(Resource.Id.txtRose).Text = rowItem.Nome;

            // Both branches set the colour because a recycled view may still carry the other one.
            if (rowItem.Mia)
            {

                view.FindViewById<TextView>(Resource.Id.txtRose).SetTextAppearance(_context, Resource.Color.orange);
                view.FindViewById<TextView>(Resource.Id.txtRose).SetTextColor(Color.Orange);
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.txtRose).SetTextAppearance(_context, Resource.Color.azzurro);
                view.FindViewById<TextView>(Resource.Id.txtRose).SetTextColor(Color.White);
            }

            view.FindViewById<TextView>(Resource.Id.txtAtt).Text = "Att "+rowItem.NumAtt;

            view.FindViewById<TextView>(Resource.Id.txtDif).Text = "Dif " + rowItem.NumDif;
            // Remaining credits appear only when GlobalState.Vers converts to 1, as
            // FML_Disponibili minus FmlSpesi, e.g. 500 - 320 shows 180; otherwise the text is
            // cleared so a recycled row shows nothing stale.
            if ((int)GlobalState.Vers == 1)
                view.FindViewById<TextView>(Resource.Id.txtFMLRimasti).Text = "" + (GlobalState.FML_Disponibili - rowItem.FmlSpesi);
            else
                view.FindViewById<TextView>(Resource.Id.txtFMLRimasti).Text = "";
     


            view.FindViewById<TextView>(Resource.Id.txtTre).Text = "Tre " + rowItem.NumTre;
            view.FindViewById<TextView>(Resource.Id.txtCen).Text = "Cen " + rowItem.NumCen;
            view.FindViewById<TextView>(Resource.Id.txtPor).Text = "Por " + rowItem.NumPor;
            return view;
        }
    }
}
