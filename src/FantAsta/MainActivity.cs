/*
 * Shows Players_Filtrati as the start screen, with buttons that open frmRoseMan, frmSettings and
 * frmHelp. Each time it comes to the front it writes out the players and GlobalState.RoseMan, then
 * rebuilds the list. A tap or long tap puts the chosen player in GlobalState.PlayerInRun before
 * opening the next screen.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;

namespace FantAsta
{
	[Activity(Label = "Asta Fantacalcio")]
	public class MainActivity : Activity
	{
		private ListView listView;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.Main);

			listView = FindViewById<ListView>(Resource.Id.listView);
			listView.ItemClick += OnListItemClick;
			listView.ItemLongClick += OnListItemLongClick;

			FindViewById<Button>(Resource.Id.main_BtnSquad).Click += (sender, e) => StartActivity(typeof(frmRoseMan));
			FindViewById<Button>(Resource.Id.main_BtnSettings).Click += (sender, e) => StartActivity(typeof(frmSettings));
			FindViewById<Button>(Resource.Id.main_BtnHelp).Click += (sender, e) => StartActivity(typeof(frmHelp));
		}

		protected override void OnStart()
		{
			base.OnStart();

			// Nothing else writes the players changed in frmSettingsPlayer, and frmRoseMan reloads
			// the teams from their files.
			GlobalState.SalvaPlayers();
			GlobalState.RoseMan.SaveRose();

			// A new adapter is made on every start, so changes that other screens made to
			// Players_Filtrati show up on return.
			listView.Adapter = new PlayerAdapter(this, GlobalState.Players_Filtrati);
		}

		protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// The position indexes the same Players_Filtrati list that the adapter was built from
			// in OnStart.
			GlobalState.PlayerInRun = GlobalState.Players_Filtrati[e.Position];
			StartActivity(typeof(frmSettingsPlayer));
		}

		protected void OnListItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
		{
			GlobalState.PlayerInRun = GlobalState.Players_Filtrati[e.Position];
			StartActivity(typeof(StatPlayer));
		}
	}
}
