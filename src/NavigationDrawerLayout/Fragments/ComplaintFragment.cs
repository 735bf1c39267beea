/*
 * Lets the signed-in user post a complaint, feedback or technical note, and opens the complaint
 * history screen. OnCreateView reads the user's id and details from the "Login" shared
 * preferences. The post button turns the checked radio button into a type code. CheckingField then
 * validates connectivity, text and type, and PostComplaint sends the model. On success the form is
 * cleared by replacing this fragment with a fresh instance. Failures are shown in a dialog; a
 * thrown exception is also passed to ExceptionErrorMasterClass with the user's details.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Square.Picasso;
using static Android.Widget.AdapterView;
using RecyclerView = Android.Support.V7.Widget.RecyclerView;

namespace NavigationDrawerLayout.Fragments
{
    public class ComplaintFragment : FragmentBase
    {
        RecyclerView recyclerView_complaintlist;
        RecyclerView.LayoutManager mLayoutManager;
        OnlinePaymentAdapter mAdapter;

        EditText edit_complaint;
        RadioButton radio_Feedback;
        RadioButton radio_Complain;
        RadioButton radio_Technical;
        Button btn_post;
        Button btn_hist;
        /// <summary>
        /// Type code sent with the complaint: 1 for complaint, 2 for feedback, 3 for technical. 0
        /// means nothing has been chosen, and CheckingField blocks posting while it is 0.
        /// </summary>
        int ComplainType=0;
        ProgressDialog _progressDialog;
        /// <summary>
        /// The "Login" preferences file, opened in private mode in OnCreateView.
        /// </summary>
        public ISharedPreferences SR;
        string UserId;
        string MesAleart;
        int userid;
        string UserName, MobileNo ,Password;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ComplaintHelpDesk, container, false);           
            this.SR = ContainerActivity.GetSharedPreferences("Login", FileCreationMode.Private);
            this.UserId = SR.GetString("UserId", "");
            // The value stored under "UserEmail" is kept in MobileNo and later passed to PostError
            // when an exception is logged.
            this.MobileNo = SR.GetString("UserEmail", "");
            this.Password = SR.GetString("password", "");
            this.UserName = SR.GetString("UserName", "");

           
            // Convert.ToInt32 throws a FormatException on the empty default, so this view needs a
            // numeric "UserId" already stored in preferences.
            userid = Convert.ToInt32(UserId);

            recyclerView_complaintlist = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_complaintlist);
            edit_complaint = view.FindViewById<EditText>(Resource.Id.edit_complaint);
            radio_Feedback = view.FindViewById<RadioButton>(Resource.Id.radio_Feedback);
            radio_Complain = view.FindViewById<RadioButton>(Resource.Id.radio_Complain);
            radio_Technical = view.FindViewById<RadioButton>(Resource.Id.radio_Technical);
            btn_post = view.FindViewById<Button>(Resource.Id.btn_Post);
            btn_hist = view.FindViewById<Button>(Resource.Id.btn_history);


            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            
            btn_post.Click += Btn_post_Click;
            btn_hist.Click += Btn_hist_Click;
            return view;
        }

        /// <summary>
        /// Replaces this fragment with ComplaintHistory in the homeFrameLayout container and sets
        /// the activity title to match. No back-stack entry is added, so Back does not return to
        /// this screen.
        /// </summary>
        private void Btn_hist_Click(object sender, EventArgs e)
        {
            ComplaintHistory fragment = new ComplaintHistory();
            var fragmentTransaction = this.FragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.homeFrameLayout, fragment);
            fragmentTransaction.Commit();
            ContainerActivity.SetTitle(Resource.String.app_complainthisty);
        }



        private void Btn_post_Click(object sender, EventArgs e)
        {
            // The radio buttons are tested in this order, and the first checked one wins.
            // ComplainType is only ever assigned here, never reset, so a value from an earlier
            // click remains if none is checked now.
            if (radio_Complain.Checked)
            {
                ComplainType = 1;
            }
            else if (radio_Feedback.Checked)
            {
                ComplainType = 2;
            }
            else if (radio_Technical.Checked)
            {
                ComplainType = 3;
            }
            CheckingField();
        }
        /// <summary>
        /// Checks run in a fixed order: connectivity, then empty text, then missing type. Only the
        /// first failing check shows its dialog, and PostComplaint runs only when all three pass.
        /// </summary>
        private void CheckingField()
        {
            if (!CommonHelperClass.IsConnectivityAvailable(ContainerActivity))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(ContainerActivity);
                alert.SetTitle("Internet Error");
                alert.SetMessage(Constants.strNoInternet);
                // The Ok handler is empty; the button only dismisses the alert.
                alert.SetPositiveButton("Ok", (senderAlert, args) => {
                });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else if (string.IsNullOrEmpty(edit_complaint.Text))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(ContainerActivity);
                alert.SetTitle("Alert");
                alert.SetMessage(Resource.String.app_complainfield);
                alert.SetPositiveButton("Ok", (senderAlert, args) => {
                });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else if(ComplainType==0)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(ContainerActivity);
                alert.SetTitle("Alert");
                alert.SetMessage(Resource.String.app_complaintype);
                alert.SetPositiveButton("Ok", (senderAlert, args) => {
                });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else
            {
                PostComplaint();
            }

        }

        private async void PostComplaint()
        {
            // The model carries the complaint text, the numeric user id parsed in OnCreateView,
            // the type code, and a ComplaintId of 0.
            ComplaintMasterModel obj = new ComplaintMasterModel();
            LoginHttpServices services = new LoginHttpServices();
            obj.ComplaintBody = edit_complaint.Text;
            obj.ComplaintBy = userid;
            obj.ComplaintId = 0;
            obj.ComplanitType = ComplainType;
            try
            {
                _progressDialog.Show();
                var Msg = await services.PostComplaint(obj);
                // A null reply counts as failure. Any non-null string, even an empty one, counts
                // as success: it is shown as the message and the form is reset.
                if (Msg != null)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", Msg, ContainerActivity);
                    // The reset swaps in a new ComplaintFragment, which re-inflates the layout and
                    // so clears the text and the radio selection.
                    EmptyFields();
                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "Something is Wrong! Try again!", ContainerActivity);
                }
            }
            catch (Exception ex) 
            {
                ExceptionErrorMasterClass errorobj = new ExceptionErrorMasterClass();
                // The user id is parsed again from the stored string. The "Complain" argument
                // labels where the error came from.
                errorobj.PostError(ex.Message,MobileNo, Convert.ToInt32(UserId), "Complain");
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        private void EmptyFields()
        {
            ComplaintFragment fragment = new  ComplaintFragment();
            var fragmentTransaction = this.FragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.homeFrameLayout, fragment);
            fragmentTransaction.Commit();
            ContainerActivity.SetTitle(Resource.String.Complaint);
           
        }

        /// <summary>
        /// Loads the user's complaints by numeric id and binds them to recyclerView_complaintlist
        /// through a new ComplaintAdapter with a vertical layout. A null result leaves the list as
        /// it was.
        /// </summary>
        private async void GetComplaintListGetByUser()
        {
            LoginHttpServices services = new LoginHttpServices();
            ComplaintMasterModel userobj = new ComplaintMasterModel();

            try
            {
                userobj.complaints = await services.ComplaintMasterGetByUserId(userid);
                if (userobj.complaints != null)
                {
                  
                    _progressDialog.Hide();
                    ComplaintAdapter adapter = new ComplaintAdapter(ContainerActivity, userobj.complaints);
                    recyclerView_complaintlist.SetAdapter(adapter);
                    recyclerView_complaintlist.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));
                    recyclerView_complaintlist.GetAdapter().NotifyDataSetChanged();
                    recyclerView_complaintlist.ScheduleLayoutAnimation();
                }
                else
                {
                    _progressDialog.Hide();
                }
            }
            catch (Exception)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
    }
}
