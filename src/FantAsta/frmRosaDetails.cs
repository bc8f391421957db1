/*
 * Shows the players of the squad picked by GlobalState.RosaInRun, titled with that squad's name.
 * The list and title are re-read from GlobalState in OnStart each time the screen becomes visible.
 * Tapping or long-pressing a row only flips a flag.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace FantAsta
{
	[Activity(Label = "frmRosaDetails")]			
	public class frmRosaDetails : Activity
	{
		ListView lstRosa;
		bool _isListItemClickedOnce=false;
		bool _isListItemLongClickedOnce=false;


		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);			
			
			SetContentView(Resource.Layout.pRosaDetails);
			
			lstRosa =FindViewById<ListView>(Resource.Id.lstRosa);
			
			lstRosa.ItemClick+=OnListItemClick;
			lstRosa.ItemLongClick +=OnListItemLongClick; 
		}

		protected override void OnStart ()
		{
			base.OnStart ();

			// RosaInRun must be a valid index into Rose before this screen starts.
			this.Title = GlobalState.RoseMan.Rose[GlobalState.RosaInRun].Nome; 

			// A fresh adapter on every start, so players moved on other screens appear on return.
			lstRosa.Adapter = new RosaPlayerAdapter(this, GlobalState.RoseMan.Rose[GlobalState.RosaInRun].Giocatori);
		}
		
		#region Overriden Methods
		protected override void OnStop ()
		{
			base.OnStop ();
			
		}
		#endregion
		
		/// <summary>
		/// Each tap flips the flag, so it is true after an odd number of taps.
		/// </summary>
		protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			if(!_isListItemClickedOnce)
			{
				_isListItemClickedOnce=true;
			}
			else
			{
				_isListItemClickedOnce=false;
			}
		}

		/// <summary>
		/// Long presses flip their own flag the same way, independently of plain taps.
		/// </summary>
		protected void OnListItemLongClick(object sender, AdapterView.ItemLongClickEventArgs  e)
		{
			if(!_isListItemLongClickedOnce)
			{
				_isListItemLongClickedOnce=true;				
			}
			else
			{
				_isListItemLongClickedOnce=false;				
			}
		}
    }
}
