/*
 * Lets the user pick one of three UI languages, stores the choice in the "Language" shared
 * preferences and applies it as the app locale. OnCreate reads the saved code, highlights the
 * matching row, sets the locale and wires the row clicks. A row click only moves the highlight and
 * updates the static LanguageCodevalue. Pressing OK persists that code through
 * LanguageCodevalueinfo and, depending on the PageFlagCome intent extra, opens the login or the
 * main screen. Back press routes the same way but saves nothing.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Util;
using System;
using System.Text;
using NavigationDrawerLayout.Helpers;
namespace NavigationDrawerLayout.Activities
{
    [Activity(Label =  "SelectLanguageActivity")]
    public class SelectLanguageActivity : Activity
    {
        /// <summary>
        /// Static, so it is shared by every instance of this activity; OnCreate overwrites it with
        /// the stored code, and "" means nothing is selected yet.
        /// </summary>
        private static String LanguageCodevalue = "";
        private static String MesAleart;
        private static String ShareLanguageCodevalue;
        CheckBox ChkEnglish, ChkTamil, ChkHindi, ChkSwedish, ChkSpanish, ChkBeg;
        public ISharedPreferences SL;
        LinearLayout lin_English, lin_Hindi, lin_Bangla;
        Button btnlanguage;
        /// <summary>
        /// Intent extra naming where to go next: 1 opens LoginActivity2, 2 opens MainActivity; when
        /// the extra is absent it is 0.
        /// </summary>
        int PageFlagCome = 0;
        [Obsolete]
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            // Reapplies the current configuration before the layout is inflated; conf is then
            // edited in place below and applied again after the branch.
            Resources res = this.Resources;
            DisplayMetrics dm = res.DisplayMetrics;
            Android.Content.Res.Configuration conf = res.Configuration;
            res.UpdateConfiguration(conf, dm);

            SetContentView(Resource.Layout.LanguageChange);
            ChkEnglish = FindViewById<CheckBox>(Resource.Id.chkEn);
            ChkHindi = FindViewById<CheckBox>(Resource.Id.chkHND);
            ChkBeg = FindViewById<CheckBox>(Resource.Id.chkBEG);
            lin_English = FindViewById<LinearLayout>(Resource.Id.lin_English);
            lin_Hindi = FindViewById<LinearLayout>(Resource.Id.lin_Hindi);
            lin_Bangla = FindViewById<LinearLayout>(Resource.Id.lin_Bangla);
            btnlanguage = FindViewById<Button>(Resource.Id.btnugandalanguageOk);
            PageFlagCome = Intent.GetIntExtra("PageFlagCome", 0);

            SL = GetSharedPreferences("Language", FileCreationMode.Private);

            // With the empty default, a first run falls to the else branch: no row is highlighted,
            // the locale becomes English, and OK stays blocked until a row is tapped.
            ShareLanguageCodevalue = SL.GetString("LanguageCodevalue", "");
            LanguageCodevalue = ShareLanguageCodevalue;
            // Only "en", "bng" and "hi" are recognised; any other stored value is handled like no
            // value.
            if (ShareLanguageCodevalue == "en")
            {
                ChkEnglish.Visibility = ViewStates.Visible;
                lin_English.SetBackgroundColor(Color.LightGreen);
                ChkEnglish.Checked = true;
                conf.SetLocale(new Locale(ShareLanguageCodevalue));
            }
            else if (ShareLanguageCodevalue == "bng")
            {
                ChkBeg.Visibility = ViewStates.Visible;
                lin_Bangla.SetBackgroundColor(Color.LightGreen);
                ChkBeg.Checked = true;
                conf.SetLocale(new Locale(ShareLanguageCodevalue));
            }
            else if (ShareLanguageCodevalue == "hi")
            {
                ChkHindi.Visibility = ViewStates.Visible;
                lin_Hindi.SetBackgroundColor(Color.LightGreen);
                ChkHindi.Checked = true;
                conf.SetLocale(new Locale(ShareLanguageCodevalue));
            }
            else
            {
                conf.SetLocale(new Locale("en"));
            }
            res.UpdateConfiguration(conf, dm);

            lin_English.Click += ChkEnglish_Click;
            lin_Hindi.Click += ChkHindi_Click;
            lin_Bangla.Click += ChkBeg_Click;
            btnlanguage.Click += Btnlanguage_Click;
        }

        private void Btnlanguage_Click(object sender, EventArgs e)
        {
            // Blocks saving an empty code, which is the state after a first run until a row is
            // tapped.
            if (LanguageCodevalue == "")
            {
                DialogHelper.ShowDialogAlert("Messge", "Please Select Any Language", this);
                return;
            }
            else
            {
                // Fixed value saved next to the code under the "MesAleart" key.
                MesAleart = "2";
                LanguageCodevalueinfo(LanguageCodevalue, MesAleart);

                // With a flag other than 1 or 2 the choice is saved and applied, but the activity
                // stays open.
                if (PageFlagCome == 1)
                {
                    var intent = new Intent(this, typeof(LoginActivity2));
                    StartActivity(intent);
                    Finish();
                }
                else if (PageFlagCome == 2)
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    StartActivity(intent);
                    Finish();
                }


            }
        }


        /// <summary>
        /// Each of the three row handlers makes the tapped row the only highlighted, visible and
        /// checked one and records its code; nothing is saved until OK is pressed.
        /// </summary>
        private void ChkBeg_Click(object sender, EventArgs e)
        {
            ChkEnglish.Visibility = ViewStates.Gone;
            ChkHindi.Visibility = ViewStates.Gone;
            ChkBeg.Visibility = ViewStates.Visible;
            lin_English.SetBackgroundColor(Color.White);
            lin_Hindi.SetBackgroundColor(Color.White);
            lin_Bangla.SetBackgroundColor(Color.LightGreen);

            ChkEnglish.Checked = false;
            ChkHindi.Checked = false;
            ChkBeg.Checked = true;

            LanguageCodevalue = "bng";
        }

        private void ChkHindi_Click(object sender, EventArgs e)
        {
            ChkEnglish.Visibility = ViewStates.Gone;
            ChkHindi.Visibility = ViewStates.Visible;
            ChkBeg.Visibility = ViewStates.Gone;
            lin_English.SetBackgroundColor(Color.White);
            lin_Hindi.SetBackgroundColor(Color.LightGreen);
            lin_Bangla.SetBackgroundColor(Color.White);

            ChkEnglish.Checked = false;
            ChkHindi.Checked = true;
            ChkBeg.Checked = false;
            LanguageCodevalue = "hi";
            //I am using HINDI
        }




        private void ChkEnglish_Click(object sender, EventArgs e)
        {
            //I am using ENGLISH
            ChkEnglish.Visibility = ViewStates.Visible;
            ChkHindi.Visibility = ViewStates.Gone;
            ChkBeg.Visibility = ViewStates.Gone;
            lin_English.SetBackgroundColor(Color.LightGreen);
            lin_Hindi.SetBackgroundColor(Color.White);
            lin_Bangla.SetBackgroundColor(Color.White);

            ChkEnglish.Checked = true;
            ChkHindi.Checked = false;
            ChkBeg.Checked = false;
            LanguageCodevalue = "en";
        }
        /// <summary>
        /// Applies the code as the locale (English when null), then writes both values, trimmed, to
        /// the same preferences file OnCreate reads. Commit writes synchronously, so the next
        /// screen already sees the new value.
        /// </summary>
        private void LanguageCodevalueinfo(String LanguageCodevalue, string MesAleart)
        {
            Resources res = this.Resources;
            DisplayMetrics dm = res.DisplayMetrics;
            Android.Content.Res.Configuration conf = res.Configuration;
            if (LanguageCodevalue != null)
            {
                conf.SetLocale(new Locale(LanguageCodevalue));
            }
            else
            {
                conf.SetLocale(new Locale("en"));
            }
            res.UpdateConfiguration(conf, dm);


            ISharedPreferences prefs = GetSharedPreferences("Language", FileCreationMode.Private);
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString("LanguageCodevalue", LanguageCodevalue.ToString().Trim());
            editor.PutString("MesAleart", MesAleart.ToString().Trim());
            editor.Commit();
        }

        /// <summary>
        /// The base implementation is not called, so with a flag other than 1 or 2 back press does
        /// nothing; with 1 or 2 it navigates without saving a pending choice.
        /// </summary>
        public override void OnBackPressed()
        {
            if (PageFlagCome == 1)
            {
                var intent = new Intent(this, typeof(LoginActivity2));
                StartActivity(intent);
                Finish();
            }
            else if (PageFlagCome == 2)
            {
                var intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
                Finish();
            }
        }
    }
}
