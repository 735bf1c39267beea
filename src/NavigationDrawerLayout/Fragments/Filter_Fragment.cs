/*
 * Lets the user filter a business list by state, district and contact number. Creating the view
 * loads the state list from the HTTP service into the first spinner. Choosing a state loads that
 * state's districts into the second spinner, and choosing a district records its id. Apply starts
 * BusinessListActivity with the state name, district id and typed number as extras. StateName and
 * DistrictId carry the selections from the spinner handlers to the click handler.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Activities;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NavigationDrawerLayout.Fragments
{
    [Obsolete]
    public class Filter_Fragment : DialogFragment
    {
        Spinner spnState, spnDistrict;
        Button btn_apply;
        EditText edit_mobileNumber;
        /// <summary>
        /// Both lists keep their models in the same order as the spinner items, with a "SELECT"
        /// entry at index 0, so a spinner position indexes straight into them.
        /// </summary>
        List<District> districts = new List<District>();
        List<State> states = new List<State>();
        private Android.App.ProgressDialog _progressDialog;
        /// <summary>
        /// Stays 0 until a district is picked, and the "SELECT" entry also maps to 0.
        /// </summary>
        private int DistrictId;
        private string StateName;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.lay_Filter, container, false);
            spnState = v.FindViewById<Spinner>(Resource.Id.spnState);
            spnDistrict = v.FindViewById<Spinner>(Resource.Id.spnDistrict);
            edit_mobileNumber = v.FindViewById<EditText>(Resource.Id.edit_mobileNumber);
            btn_apply = v.FindViewById<Button>(Resource.Id.btn_apply);
            _progressDialog = new ProgressDialog(Activity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            // The views and progress dialog are assigned first because the async loaders use them
            // after their awaits.
            BindState();
            btn_apply.Click += Btn_apply_Click;
            return v;
        }

        private void Btn_apply_Click(object sender, EventArgs e)
        {
            Intent businessIntent = new Intent(Activity, typeof(BusinessListActivity));
            businessIntent.AddFlags(ActivityFlags.NewTask);
            businessIntent.PutExtra("StateName", StateName);
            businessIntent.PutExtra("DistrictId", DistrictId);
            businessIntent.PutExtra("FilterContactNo", edit_mobileNumber.Text);
            StartActivity(businessIntent);
        }

        /// <summary>
        /// This runs again on every state selection, replacing the district list and the spinner
        /// adapter each time.
        /// </summary>
        private async void BindDistrict(string statename)
        {

            try
            {
                var service = new MemberHttpResponce();
                _progressDialog.Show();
                // A null result becomes an empty list, which then holds only the "SELECT" entry.
                districts = await service.GetAllDistrictsByState(statename) ?? new List<District>();
                if (districts != null)
                {
                    // For example, if the service returns A(5) and B(7), the list becomes
                    // SELECT(0), A(5), B(7), and picking position 2 sets DistrictId to 7.
                    districts.Insert(0, new Model.District { DistrictId = 0, DistrictName = "SELECT" });
                    var ArrDistricName = districts.Select(x => x.DistrictName).ToArray();
                    // Removing the handler before adding it keeps one subscription across repeated
                    // loads.
                    spnDistrict.ItemSelected -= spnDistrict_ItemSelected;
                    spnDistrict.ItemSelected += spnDistrict_ItemSelected;
                    var adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrDistricName);
                    spnDistrict.Adapter = adapter;
                    _progressDialog.Hide();
                }
                else
                {
                    districts.Insert(0, new Model.District { DistrictId = 0, DistrictName = "SELECT" });
                    _progressDialog.Hide();
                }
            }

            catch (Exception)
            {
                // Errors are swallowed, and the spinner keeps whatever adapter it had.
                _progressDialog.Hide();
            }
            finally
            {
                // The progress dialog is hidden whether the call succeeds or throws.
                _progressDialog.Hide();
            }

        }

        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DistrictId = districts[e.Position].DistrictId;

        }

        private async void BindState()
        {
            try
            {
                var service = new MemberHttpResponce();
                states = await service.GetAllStates();
                // When the service returns null, the state spinner gets no adapter, so no state
                // can be chosen.
                if (states != null)
                {
                    states.Insert(0, new Model.State { state = "SELECT" });
                    var ArrStateName = states.Select(x => x.state).ToArray();
                    // Added without a prior removal, which is fine because this runs once for each
                    // created view.
                    spnState.ItemSelected += spnState_ItemSelected;
                    var adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrStateName);
                    spnState.Adapter = adapter;
                    _progressDialog.Hide();
                }
            }
            catch (Exception)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        private void spnState_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position 0 yields "SELECT", which is passed to BindDistrict like any other state
            // name.
            StateName = states[e.Position].state;
            BindDistrict(StateName);
        }
    }
}
