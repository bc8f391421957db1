/*
 * Edits the player held in GlobalState.PlayerInRun. OnStart loads the player's name, value and
 * state into the form. Checking the Arrivato button opens a dialog listing the other squads, and
 * the chosen name lands in a label. On save the player is taken out of the old squad, given a new
 * state and squad id, added to that squad when there is one, and the screen closes. The
 * _rosaSelectedListener flag keeps the dialog from opening while OnStart sets the buttons.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Linq;

using Java.Interop;

namespace FantAsta
{
	[Activity(Label = "frmSettingsPlayer")]			
	public class frmSettingsPlayer : Activity
	{
        private Button btnSalva;
        private RadioButton rbArrivato;
        private RadioButton rbAcquisito;
        private RadioButton rbInCampo;
        private RadioButton rbSvincolato;
        TextView lblCalciatore;
        TextView lblSquadraAcq;
        EditText valore;
        /// <summary>
        /// Last name tapped in the dialog. Saving reads the label it is copied into, not this
        /// field.
        /// </summary>
        string sceltaRosa="";
		/// <summary>
		/// Set false while OnStart checks buttons in code, so a loaded Arrivato state does not open
		/// the dialog.
		/// </summary>
		bool _rosaSelectedListener=true;		
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView (Resource.Layout.pSettings );
			btnSalva = FindViewById<Button> (Resource.Id.btn_salva);
            rbArrivato = FindViewById<RadioButton>(Resource.Id.rbArrivato);
            rbAcquisito = FindViewById<RadioButton>(Resource.Id.rbAcquisito);
            rbInCampo = FindViewById<RadioButton>(Resource.Id.rbInCampo);
            rbSvincolato = FindViewById<RadioButton>(Resource.Id.rbSvincolato);
            lblCalciatore = FindViewById<TextView> (Resource.Id.txtCalciatore);
		    lblSquadraAcq = FindViewById<TextView> (Resource.Id.txtAcquisitoDa);
		    valore = FindViewById<EditText >(Resource.Id.txtValoreP);		    		    

			btnSalva.Click +=BtnSalva_Click ; 
			// Only Arrivato reacts when checked. The other buttons are read when Save is pressed.
			rbArrivato .CheckedChange +=rbArrivato_CheckedChange ; 

			this.Title = "Impostazioni Player";

		}

		protected override void OnStart ()
		{
			base.OnStart ();

			this.lblCalciatore.Text= GlobalState.PlayerInRun.Nome ; 
			this.valore.Text = GlobalState.PlayerInRun.Valore.ToString();
			_rosaSelectedListener =false; 
            // A player in any other state, such as Svincolato, gets no button checked by this
            // switch.
            switch (GlobalState.PlayerInRun.Stato)
            {
                case TipoStato.In_Campo:
                    {
                        rbInCampo.Checked = true;
                        break;
                    }
                case TipoStato.Acquisito:
                    {
                        rbAcquisito.Checked = true;
                        break;
                    }
                case TipoStato.Arrivato:
                    {
                        rbArrivato.Checked=true;
                        // The label holds a squad name, which BtnSalva_Click later turns back into
                        // an id.
                        this.lblSquadraAcq.Text = GlobalState.RoseMan.GetNomeRosabyID(GlobalState.PlayerInRun.RosaID) ; 
                        break;
                    }
            }
			_rosaSelectedListener =true; 
		}

		protected override void OnStop ()
		{
		    base.OnStop ();
		}

        void getsceltaRosa(object sender, DialogClickEventArgs e)
        {
			// e.Which indexes the list built by ListaNomiRoseNonMia. That list must come out in the
			// same order as the one handed to the dialog, or the wrong squad name is picked.
			sceltaRosa = GlobalState.RoseMan.ListaNomiRoseNonMia[e.Which];
			// The label is changed through RunOnUiThread from inside the dialog's click callback.
			RunOnUiThread (()=>{movebtntext(0);});
		}

		/// <summary>
		/// Only mode 0 does anything. Any other mode leaves the label unchanged.
		/// </summary>
		void movebtntext(int mode )
		{
			switch (mode ) 
			{
			case 0:
				{
					this.lblSquadraAcq.Text=sceltaRosa ; 
					break;
				}
			}
		}

        protected void BtnSalva_Click(object sender, EventArgs e)
        {            
            // Empty or non-numeric text, a purchase with no squad of mine or an arrival with no
            // squad chosen saves nothing, and the screen stays open.
            int tmpValore;
            if (!int.TryParse(valore.Text, out tmpValore))
                return;
            // Both checks come before any change, so a rejected save leaves the player untouched.
            if ((rbAcquisito.Checked && GlobalState.RoseMan.MiaIndex < 0) || (rbArrivato.Checked && GlobalState.RoseMan.GetIDRosabyNome(this.lblSquadraAcq.Text) < 0))
                return;
            GlobalState.PlayerInRun.Valore = tmpValore;

            // A RosaID of -1 means the player is in no squad. Removing first keeps the player from
            // being listed twice. For example, a player in squad 3 saved as Arrivato for squad 5
            // is removed from 3, given RosaID 5, then added.
            if (GlobalState.PlayerInRun.RosaID >= 0)
            {
                GlobalState.RoseMan.RemoveGiocatore(GlobalState.PlayerInRun.RosaID, GlobalState.PlayerInRun.ID);
            }

            if (rbAcquisito.Checked)
            {
                GlobalState.PlayerInRun.Stato = TipoStato.Acquisito;
                // MiaIndex indexes RoseIDs. It was checked to be non-negative above.
                GlobalState.PlayerInRun.RosaID = GlobalState.RoseMan.RoseIDs[GlobalState.RoseMan.MiaIndex];
                GlobalState.RoseMan.AddGiocatore(GlobalState.PlayerInRun);
            }
            else if (rbArrivato.Checked)
            {
                GlobalState.PlayerInRun.Stato = TipoStato.Arrivato;
                GlobalState.PlayerInRun.RosaID = GlobalState.RoseMan.GetIDRosabyNome(this.lblSquadraAcq.Text);
                GlobalState.RoseMan.AddGiocatore(GlobalState.PlayerInRun);
            }
            else
            {
                // If neither remaining button is checked, Stato keeps its old value, yet the
                // player still leaves any squad.
                if (rbSvincolato.Checked)
                {
                    GlobalState.PlayerInRun.Stato = TipoStato.Svincolato;
                }
                if (rbInCampo.Checked)
                {
                    GlobalState.PlayerInRun.Stato = TipoStato.In_Campo;
                }
                GlobalState.PlayerInRun.RosaID=-1;
            }

            // Closes the screen. The list screen reloads from GlobalState in its own OnStart.
            Finish();
		}

        void rbArrivato_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // CheckedChange fires on both check and uncheck; only a check opens the dialog, and
            // not during the OnStart load.
            if (_rosaSelectedListener && e.IsChecked)
            {
				string s = GlobalState.RoseMan.GetNomeRosabyID(GlobalState.PlayerInRun.RosaID);
				var alert = new AlertDialog.Builder(this);
				alert.SetTitle("Scegli una Rosa");
				// The current squad is preselected. IndexOf gives -1 when the name is absent, and
				// then no item is preselected.
				alert.SetSingleChoiceItems(GlobalState.RoseMan.ListaNomiRoseNonMia.ToArray(), GlobalState.RoseMan.ListaNomiRoseNonMia.IndexOf(s), getsceltaRosa);				
                // The choice is already applied on each tap, so Ok only closes the dialog.
                alert.SetPositiveButton("Ok", (senderAlert, args) => {});

				var dialog = alert.Create();            
				dialog.Show();
            }
        }        
	}
}
