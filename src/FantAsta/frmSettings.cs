/*
 * Lets the user edit the coach name and the trequartista option, then saves both through
 * GlobalState. When the option has changed, it also rewrites the displayed role of every
 * trequartista in GlobalState.Players_in_Corso before the screen closes.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;

namespace FantAsta
{
    [Activity(Label = "frmSettings")]
    public class frmSettings : Android.App.Activity
    {
        /// <summary>
        /// The option's value when the screen opened, compared on save to decide whether player
        /// roles must be rewritten.
        /// </summary>
        private bool conTrequartistaIniziale;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            Button btnSave;

            SetContentView(Resource.Layout.frmSettings);

            this.Title = "Impostazioni";

            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += new EventHandler(this.BtnSave_Click);

            this.conTrequartistaIniziale = GlobalState.ConTrequartista;

            FindViewById<TextView>(Resource.Id.txtNomeAllenatore).Text = GlobalState.NomeAllenatore;
            FindViewById<CheckBox>(Resource.Id.chkTrequartista).Checked = GlobalState.ConTrequartista;
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            GlobalState.NomeAllenatore = FindViewById<TextView>(Resource.Id.txtNomeAllenatore).Text;
            GlobalState.ConTrequartista = FindViewById<CheckBox>(Resource.Id.chkTrequartista).Checked;

            GlobalState.SaveSettings();

            // Roles are only rewritten when the option actually changed. For example, turning it
            // on sets each flagged player's Ruolo to "#", and turning it off restores
            // RuoloNonTreq; players without the flag are left untouched.
            if (this.conTrequartistaIniziale != GlobalState.ConTrequartista)
            {
                foreach (Player p in GlobalState.Players_in_Corso)
                {
                    if (p.IsTrequartista)
                        p.Anno_in_Corso.Ruolo = GlobalState.ConTrequartista ? "#" : p.RuoloNonTreq;
                }
            }

            // Closes the screen without returning a result; the new values are passed back only
            // through GlobalState.
            this.Finish();
        }
    }
}
