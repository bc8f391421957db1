/*
 * Two screens. The loading screen runs GlobalState.InitAll on a worker thread, while a 25 ms
 * one-shot timer, restarted by each tick, reads the shared InCaricamento and Errore fields to move
 * a progress bar and message and then opens MainActivity. The team manager lists
 * GlobalState.RoseMan.Rose and edits the name and Mia flag of the entry at CurrRosa. It adds,
 * deletes and saves teams or opens one in frmRosaDetails; each handler that changes the list sets
 * CurrRosa, reloads the editor through OnChangeRosa and then refreshes the adapter.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using Android.Graphics;
using System.Threading;
using System.Resources;
using System.Linq;
using Java.Util.Zip;
using Java.Util;
using System.Timers;
using Android.Views.InputMethods;

namespace FantAsta
{
	/// <summary>
	/// Launcher screen: a load starts on create, and the screen finishes itself once the load ends
	/// without error.
	/// </summary>
	[Activity (Label = "Asta Fantacalcio", MainLauncher = true)]
	public class frmLoading: Activity
	{
        /// <summary>
        /// Polling timer. With AutoReset off it fires once per Start, so ticks continue every 25 ms
        /// only while each tick restarts it.
        /// </summary>
        private System.Timers.Timer Tupd;
		private ProgressBar pbLoad;
        private TextView txtMess;
		private Thread Upd;
        /// <summary>
        /// True from StartUpd until the worker thread returns from InitAll; timer ticks on another
        /// thread read it to decide when to leave this screen.
        /// </summary>
        private bool InCaricamento;
        /// <summary>
        /// Message of the exception thrown by InitAll, set on the worker thread; it stays null
        /// while loading goes well.
        /// </summary>
        private string Errore;

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.Loading);

			pbLoad = FindViewById<ProgressBar>(Resource.Id.pbLoad);
			txtMess = FindViewById<TextView> (Resource.Id.txtMessLoad);
			txtMess.Text = GlobalState.CaricaRose;

            Tupd = new System.Timers.Timer(25);
            // Each tick starts the next one, so two ticks never run at once.
            Tupd.AutoReset = false;
            Tupd.Elapsed += new System.Timers.ElapsedEventHandler(Tupd_Elapsed);

			StartUpd ();
		}

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a pool thread, so view updates are marshalled with
		/// RunOnUiThread; the switch to the main screen happens once the loader thread clears
		/// InCaricamento, and a failed load stops the ticks and shows its error.
		/// </summary>
		protected void Tupd_Elapsed(object o, ElapsedEventArgs args)
		{
			if (!InCaricamento)
			{
				// Load finished: the timer gets no restart, MainActivity opens, and Finish removes
				// this screen so Back does not return to it.
				Tupd.Stop();
				StartActivity(typeof(MainActivity));
				Finish();
			}
			else if (Errore != null)
				RunOnUiThread (() => txtMess.Text = Errore);
			else
			{
				RunOnUiThread (() => RefreshVisual ());
				Tupd.Start();
			}
		}

		protected override void OnStart()
		{
			base.OnStart();
			// The ticks stop with the screen and go on when it comes back.
			Tupd.Start();
		}

		protected override void OnStop()
		{
			base.OnStop();
			Tupd.Stop();
		}

        private void RefreshVisual()
        {
		    // A matching text gets the suffix appended and any other text is reset to CaricaRose,
		    // so the message cycles, for example from CaricaRose to CaricaRose plus suffix and,
		    // when that no longer matches, back to CaricaRose.
		    pbLoad.Progress = GlobalState.InitProgress;
            string text = txtMess.Text;
            if ((text == GlobalState.CaricaRose) || (text == ResourceStrings.GetString(85672)) || (text == ResourceStrings.GetString(85651)))
                txtMess.Text += ResourceStrings.GetString(85661);
            else
                txtMess.Text = GlobalState.CaricaRose;
        }

		private void StartUpd()
		{
			// Ends the ticks and any earlier worker through StopUpd before restarting, so a fresh
			// load starts from a known state.
			Tupd.Stop();
			StopUpd();
			// Set before the timer starts, because a tick that saw the default false would open
			// MainActivity before loading began.
			InCaricamento = true;
			Tupd.Start();
			Upd = new Thread (new ThreadStart (this.DoUpd));
			Upd.Start ();
		}

		private void StopUpd()
		{
			if (Upd != null)
			{
				Upd.Abort();
				Upd = null;
			}
		}

		/// <summary>
		/// Worker-thread body: it touches no views and leaves all display to the timer ticks.
		/// </summary>
		private void DoUpd()
		{
            try
            {
                GlobalState.InitAll();
                // Cleared only after InitAll returns without throwing; if it throws, InCaricamento
                // stays true and the next tick shows the error instead of the main screen.
                InCaricamento = false;
            }
            catch (Exception e) { Errore = e.Message; }
		}
	}
	
	[Activity (Label = "frmRoseMan")]			
	public class frmRoseMan : Activity
	{
        private ListView lstRosa;
        private EditText txtName;
        private EditText txtDisp;
        private CheckBox chkMia;
        private bool ClickAttivo = true;
        private string StatusMess = "";
        /// <summary>
        /// Index into RoseMan.Rose of the team shown in the editor; it is -1 until OnStart sets it.
        /// </summary>
        private int CurrRosa = -1;
        
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.RoseManager);

            this.Title = GlobalState.LBL_ManRoses;

            lstRosa = FindViewById<ListView>(Resource.Id.lstRosa);
            lstRosa.ItemClick += OnListItemClick;

            // Get our button from the layout resource,
            // and attach an event to it
            txtName = FindViewById<EditText>(Resource.Id.etName);
            txtDisp = FindViewById<EditText>(Resource.Id.etDispon);

            txtDisp.Text = GlobalState.FML_Disponibili.ToString();

            Button btAdd = FindViewById<Button>(Resource.Id.btAdd);
            btAdd.Click += Add_Click;
            Button btDelete = FindViewById<Button>(Resource.Id.btDelete);
            btDelete.Click += Delete_Click;
            Button btAggiorna = FindViewById<Button>(Resource.Id.btSave);
            btAggiorna.Click += Save_Click;
            Button btChiudi = FindViewById<Button>(Resource.Id.btChiudi);
            btChiudi.Click += Chiudi_Click;
            chkMia = FindViewById<CheckBox>(Resource.Id.chkMia);
		}

        protected override void OnStart()
        {
            base.OnStart();
            // Rose is reloaded on each start and the adapter is rebuilt over it; an empty list
            // gets one new team, shown in the editor at index 0.
            GlobalState.RoseMan.LoadRose();
            if (GlobalState.RoseMan.Rose.Count == 0)
            {
                GlobalState.RoseMan.NewRosa();
                OnChangeRosa(0);
            }
            lstRosa.Adapter = new RosaAdapter(this, GlobalState.RoseMan.Rose);
            // CurrRosa becomes MiaIndex when that is positive and 0 otherwise, e.g. MiaIndex -1
            // gives 0 and MiaIndex 2 gives 2; the editor switches to the Mia team only when one is
            // set (MiaIndex >= 0).
            CurrRosa = 0;
            if (GlobalState.RoseMan.MiaIndex > 0)
                CurrRosa = GlobalState.RoseMan.MiaIndex;
            RunOnUiThread(() => ListaRefresh());
            if (GlobalState.RoseMan.MiaIndex >= 0)
                OnChangeRosa(GlobalState.RoseMan.MiaIndex);
            lstRosa.RequestFocus();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // ClickAttivo is cleared while a click is handled, so a click arriving meanwhile is
            // ignored.
            if (ClickAttivo)
            {
                ClickAttivo = false;
                CurrRosa = e.Position;
                OnChangeRosa(e.Position);
                RunOnUiThread(() => ListaRefresh());
                ClickAttivo = true;
            }
        }

        protected void Add_Click(object sender, System.EventArgs e)
        {
            GlobalState.RoseMan.NewRosa();
            // The added team is appended last, so it becomes the current one in the editor.
            CurrRosa = GlobalState.RoseMan.Rose.Count - 1;
            OnChangeRosa(CurrRosa);
            RunOnUiThread(() => RefreshUI());
        }

        protected void Delete_Click(object sender, System.EventArgs e)
        {
            // Deletion waits for confirmation: Yes runs DeleteRosaYes and No does nothing.
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            builder.SetTitle(DataTables.GetIntElement(111));
            builder.SetMessage(Strings.LBL_RosaDeleteMess);
            builder.SetPositiveButton(Strings.LBL_Yes, DeleteRosaYes);
            builder.SetNegativeButton(Strings.LBL_No, DeleteRosaNo);
            builder.Show();
        }

        protected void Save_Click(object sender, System.EventArgs e)
        {
            // With an empty name nothing is saved and a toast reports the missing name.
            if (txtName.Text != "")
            {
                GlobalState.RoseMan.ChangeNomeRosa(CurrRosa, txtName.Text);
                // Checking makes CurrRosa the Mia team; unchecking calls SetMia(-1) only when this
                // team held the flag, so another team's Mia flag is left alone.
                if (chkMia.Checked)
                    GlobalState.RoseMan.SetMia(CurrRosa);
                else if (GlobalState.RoseMan.Rose[CurrRosa].Mia)
                    GlobalState.RoseMan.SetMia(-1);
                GlobalState.RoseMan.Rose[CurrRosa].SalvaRosa();
                // SalvaRosaFF runs only when the team has players.
                if (GlobalState.RoseMan.Rose[CurrRosa].Giocatori.Count > 0)
                    GlobalState.RoseMan.Rose[CurrRosa].SalvaRosaFF();
                RunOnUiThread(() => ListaRefresh());
            }
            else
            {
                StatusMess = Strings.LBL_NomeRosaMancante;
                RunOnUiThread(() => WriteStatus());
            }
        }

        protected void Chiudi_Click(object sender, System.EventArgs e)
        {
            // Opens details only for a valid selection, passing the index through
            // GlobalState.RosaInRun.
            if (CurrRosa >= 0 && GlobalState.RoseMan.Rose.Count > 0)
            {
                GlobalState.RosaInRun = CurrRosa;
                StartActivity(typeof(frmRosaDetails));
            }
        }

        private void OnChangeRosa(int i)
        {
            txtName.Text = GlobalState.RoseMan.Rose[i].Nome;
            chkMia.Checked = GlobalState.RoseMan.Rose[i].Mia;
        }

        private void DeleteRosaYes(object o, DialogClickEventArgs e)
        {
            // Deletes the team at CurrRosa; as in OnStart an empty list gets a new team, and
            // CurrRosa stays on the list, shown in the editor.
            GlobalState.RoseMan.DeleteRosa(CurrRosa);
            if (GlobalState.RoseMan.Rose.Count == 0)
                GlobalState.RoseMan.NewRosa();
            // E.g. three teams with CurrRosa 2: after the deletion Count is 2 and CurrRosa becomes
            // Math.Min(2, 1) = 1.
            CurrRosa = Math.Min(CurrRosa, GlobalState.RoseMan.Rose.Count - 1);
            OnChangeRosa(CurrRosa);
            RunOnUiThread(() => RefreshUI());
        }

        private void DeleteRosaNo(object o, DialogClickEventArgs e)
        {
        }

		/// <summary>
		/// Redraws the rows from the list the adapter was given in OnStart, so changes made through
		/// RoseMan appear here.
		/// </summary>
		private	void ListaRefresh()
		{
            ((RosaAdapter)lstRosa.Adapter).NotifyDataSetChanged();
		}

        private void WriteStatus()
        {
            Toast.MakeText(this, Strings.LBL_Info + StatusMess, ToastLength.Short).Show();
        }

        /// <summary>
        /// Only the list needs refreshing, because OnChangeRosa has already set the editor fields
        /// directly.
        /// </summary>
        private void RefreshUI()
        {
            ListaRefresh();
        }
	}
}
