/*
 * Lets a user view and enter market rates for one unit. Districts load into the first spinner;
 * picking a district loads its units into the second; picking a unit fills five rate fields with
 * that unit's stored rate; Save sends the edited values back through MemberHttpResponce. Control
 * moves by events, with each handler setting DistrictId or UnitId and starting the next async
 * load. The ItemSelected handlers read the districts and units lists by spinner position, so each
 * list must stay in step with its adapter, including the SELECT placeholder at position 0. One
 * ProgressDialog covers every service call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Fragments
{
    public class UnitWiseMarketRateEntryFragment : FragmentBase
    {
        private Spinner spnDistrict;
        private Spinner spnUnit;

        private EditText edit_highrate;
        private EditText edit_lowrate;
        private EditText edit_bondhighrate;
        private EditText edit_bondlowrate;
        private EditText Editdrying_pkts;
        private TextView txt_updateby;
        private Button btn_save;

        /// <summary>
        /// Shared by all four async methods. Each shows it before awaiting the service and hides it
        /// in its finally block, so it closes after both success and exceptions.
        /// </summary>
        private ProgressDialog _progressDialog;

        public ISharedPreferences SR;
        /// <summary>
        /// Read from the Login preferences in OnCreateView. An absent UserId gives an empty string,
        /// which Convert.ToInt32 in SaveUnitWiseMarketRate rejects with a FormatException, ending
        /// in that method's error alert.
        /// </summary>
        string UserId;
        /// <summary>
        /// Both ids are 0 while the SELECT placeholder is chosen, and Btn_save_Click uses UnitId 0
        /// to refuse saving.
        /// </summary>
        int DistrictId;
        int UnitId;

        /// <summary>
        /// Index-aligned with spnDistrict's adapter: spinner position n maps to districts[n], with
        /// the placeholder at 0.
        /// </summary>
        List<District> districts = new List<District>();

        List<Unit> units = new List<Unit>();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
        Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.unit_wise_market_rate_entry_fragment, container, false);
            SR = ContainerActivity.GetSharedPreferences("Login", FileCreationMode.Private);
            UserId = SR.GetString("UserId", "");

            spnDistrict = view.FindViewById<Spinner>(Resource.Id.spnDistrict);
            spnUnit = view.FindViewById<Spinner>(Resource.Id.spnUnit);

            edit_highrate = view.FindViewById<EditText>(Resource.Id.edit_highrate);
            edit_lowrate = view.FindViewById<EditText>(Resource.Id.edit_lowrate);
            edit_bondhighrate = view.FindViewById<EditText>(Resource.Id.edit_bondhighrate);
            edit_bondlowrate = view.FindViewById<EditText>(Resource.Id.edit_bondlowrate);
            Editdrying_pkts = view.FindViewById<EditText>(Resource.Id.Editdrying_pkts);
            txt_updateby = view.FindViewById<TextView>(Resource.Id.txt_updateby);
            btn_save = view.FindViewById<Button>(Resource.Id.btn_save);

            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            // Set to false so a touch outside the dialog does not close it while a call is
            // pending.
            _progressDialog.SetCanceledOnTouchOutside(false);

            spnDistrict.ItemSelected += spnDistrict_ItemSelected;
            spnUnit.ItemSelected += spnUnit_ItemSelected;
            // BindDistrict is async void, so OnCreateView returns the view before the districts
            // arrive.
            BindDistrict();
            btn_save.Click += Btn_save_Click;
            return view;

        }

        /// <summary>
        /// If the service returns null, no adapter is set and districts stays null, so the district
        /// spinner has nothing to pick.
        /// </summary>
        async void BindDistrict()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                districts = await service.GetAllDistricts();
                if (districts != null)
                {
                    // Example: the service returns [A, B] and the list becomes [SELECT, A, B], so
                    // picking B at position 2 reads districts[2].DistrictId.
                    districts.Insert(0, new District
                    {
                        DistrictId = 0,
                        DistrictName = "SELECT"
                    });

                    string[] ArrDistricName = districts.Select(x => x.DistrictName).ToArray();

                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrDistricName);
                    spnDistrict.Adapter = adapter;
                    _progressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        /// <summary>
        /// Choosing SELECT also lands here, which gives DistrictId 0 and calls BindUnit(0).
        /// </summary>
        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DistrictId = districts[e.Position].DistrictId;

            BindUnit(DistrictId);
        }

        async void BindUnit(int districtId)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                // A null reply becomes an empty list, so unlike BindDistrict the unit spinner
                // still gets an adapter, holding only SELECT.
                units = await service.Unit_GetAll_ByDistrictId(districtId) ?? new List<Unit>();
                units.Insert(0, new Unit
                {
                    UnitId = 0,
                    UnitName = "SELECT"
                });

                string[] ArrUnitName = units.Select(x => x.UnitName).ToArray();

                var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrUnitName);
                spnUnit.Adapter = adapter;
                _progressDialog.Hide();
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        private void spnUnit_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // As with districts, choosing SELECT gives UnitId 0, and the rate lookup still runs
            // for it.
            UnitId = units[e.Position].UnitId;

            GetUnitWiseMarketRate(UnitId);
        }

        private async void GetUnitWiseMarketRate(int unitId)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                UnitWiseMarketRateViewModel rate = await service.UnitWiseMarketRate_Get_ByUnitId(unitId);
                // A rate counts as found only when one came back and its UnitId is nonzero.
                // Otherwise the five fields are cleared and txt_updateby shows the service's Msg,
                // or null if nothing came back.
                if (rate != null && rate.UnitId != 0)
                {
                    edit_highrate.Text = rate.HighRate.ToString();
                    edit_lowrate.Text = rate.LowRate.ToString();
                    edit_bondhighrate.Text = rate.BondHighRate.ToString();
                    edit_bondlowrate.Text = rate.BondLowRate.ToString();
                    Editdrying_pkts.Text = rate.Drying_pkts.ToString();
                    // Formats as day, abbreviated month name and four-digit year, with the month
                    // name taken from the current culture.
                    txt_updateby.Text = "Last Updated On : " + rate.UpdatedOn.ToString("dd/MMM/yyyy");
                    _progressDialog.Hide();
                }
                else
                {
                    edit_highrate.Text = edit_lowrate.Text = edit_bondhighrate.Text = edit_bondlowrate.Text = Editdrying_pkts.Text = "";
                    txt_updateby.Text = rate?.Msg;
                }
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// The checks run in order and only the first failure is reported: connectivity, then a
        /// chosen unit, then each field for emptiness. Whether the text is a valid number is found
        /// out only when SaveUnitWiseMarketRate converts it.
        /// </summary>
        private void Btn_save_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(ContainerActivity))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, ContainerActivity);
            }
            else if (UnitId == 0)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Select Unit", ContainerActivity);
            }
            else if (string.IsNullOrEmpty(edit_highrate.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter High Rate", ContainerActivity);
            }
            else if (string.IsNullOrEmpty(edit_lowrate.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Low Rate", ContainerActivity);
            }
            else if (string.IsNullOrEmpty(edit_bondhighrate.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Bond High Rate", ContainerActivity);
            }
            else if (string.IsNullOrEmpty(edit_bondlowrate.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Bond Low Rate", ContainerActivity);
            }
            else if (string.IsNullOrEmpty(Editdrying_pkts.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Drying Packets", ContainerActivity);
            }
            else
            {
                SaveUnitWiseMarketRate();
            }
        }

        private async void SaveUnitWiseMarketRate()
        {
            UnitWiseMarketRateViewModel obj = new UnitWiseMarketRateViewModel();
            MemberHttpResponce service = new MemberHttpResponce();
            try
            {
                _progressDialog.Show();
                obj.UnitId = UnitId;
                // Convert.ToDecimal parses with the current culture. Text such as 12a throws a
                // FormatException, which the catch below turns into the generic error alert.
                obj.HighRate = Convert.ToDecimal(edit_highrate.Text);
                obj.LowRate = Convert.ToDecimal(edit_lowrate.Text);
                obj.BondHighRate = Convert.ToDecimal(edit_bondhighrate.Text);
                obj.BondLowRate = Convert.ToDecimal(edit_bondlowrate.Text);
                // Parsed as an integer, so input like 2.5 fails here even though the rate fields
                // above accept it.
                obj.Drying_pkts = Convert.ToInt32(Editdrying_pkts.Text);
                obj.CreatedBy = Convert.ToInt32(UserId);
                var Msg = await service.UnitWiseMarketRate_Save(obj);
                // The service's reply text is shown as it is, and a null reply gets a generic
                // retry message.
                if (Msg != null)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", Msg, ContainerActivity);
                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "Something is Wrong! Try again!", ContainerActivity);
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
    }
}
