/*
 * Shows states fetched from the member service in one spinner and the districts of the chosen
 * state in a second, then posts the chosen state with its district list back to the service.
 * OnCreate inflates the layout and starts LoadState. Picking a state runs LoadDistrict, which
 * narrows the cached states list and rebinds the district spinner. The states, state and districts
 * fields are the shared state the handlers read, so spinner positions are valid only against the
 * list bound last. Btn_resend_Click posts whatever StateName and districts hold when it is tapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Newtonsoft.Json;
using Android.Widget;
using Android.OS;
using NavigationDrawerLayout.Model;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "DORLEREX", Icon = "@drawable/potatologo", MainLauncher = false)]
    public class SampleActivity : Activity
    {
        private EditText edit_loginid;       
        private EditText edit_otpnumber;  
        private Button btn_send;
        private Button btn_resend;
        Spinner spnState;
        Spinner spnDistrict;
        string StateName;
        string DistrictName;

        /// <summary>
        /// Wait dialog shown around the post; touching outside it does not dismiss it.
        /// </summary>
        ProgressDialog _progressDialog;
        List<State> states = new List<State>() { };
        List<State> state = new List<State>() { };

        List<District> districts = new List<District>() { };

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.DistrictLayout);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            edit_loginid = FindViewById<EditText>(Resource.Id.edit_loginid);           
            edit_otpnumber =FindViewById<EditText>(Resource.Id.edit_otpnumber);
            spnState = FindViewById<Spinner>(Resource.Id.spnState);
            spnDistrict = FindViewById<Spinner>(Resource.Id.spnDistrict);
            btn_send = FindViewById<Button>(Resource.Id.btn_send);
            btn_resend = FindViewById<Button>(Resource.Id.btn_resend);
            // LoadState is async void, so OnCreate returns before the states arrive and the state
            // spinner stays empty until they do.
            LoadState();
            btn_resend.Click += Btn_resend_Click;
        }

        private async void Btn_resend_Click(object sender, EventArgs e)
        {

            // The payload reuses the State model: the selected state name plus the whole district
            // list of that state, not only the picked district. If no state has been picked yet,
            // StateName is null.
            State obj = new State();
            obj.state = StateName;
            obj.districtData = districts;
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                string msg = await service.PostDistrict(obj);

                // A null message shows no alert; the dialog is still hidden by finally.
                if (msg != null)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", msg, this);

                }
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", ex.Message, this);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Requests all states, then fills the state spinner with their names in list order, so
        /// spinner position N maps to states[N]. Any failure, a network error included, is
        /// swallowed and leaves the spinner empty.
        /// </summary>
        private async void LoadState()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                states = await service.GetStates();
                if (states != null)
                {
                    string[] ArrStateName = states.Select(x => x.state).ToArray();
                    spnState.ItemSelected += spnState_ItemSelected;
                    ArrayAdapter<string> Stateadapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ArrStateName);
                    Stateadapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    spnState.Adapter = Stateadapter;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        private void spnState_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position indexes states directly, which holds because the adapter was built from the
            // same list in the same order.
            StateName = states[e.Position].state;
            LoadDistrict(StateName);
        }
        private void LoadDistrict(string stateName)
        {
            try
            {
                // Filters by exact name; state[0] throws when nothing matches, and the catch then
                // leaves the district spinner as it was.
                state = states.Where(x => x.state == stateName).ToList();
                districts = state[0].districtData;

                if (districts != null)
                {
                    // The district spinner shows each district's id field, and
                    // spnDistrict_ItemSelected reads id back by the same position.
                    string[] ArrDistrictName = districts.Select(x => x.id).ToArray();
                    spnDistrict.ItemSelected += spnDistrict_ItemSelected;
                    ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ArrDistrictName);
                    adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    spnDistrict.Adapter = adapter;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DistrictName = districts[e.Position].id;

        }

        /// <summary>
        /// Posts the whole cached states list back to the service; any exception is swallowed.
        /// </summary>
        private async void PostState()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                string msg = await service.PostStates(states);

                if (msg != null)
                {
                    string[] ArrStateName = states.Select(x => x.state).ToArray();
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }
    }
}
