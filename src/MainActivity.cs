/*
 * Resolves the device's Google advertising ID, caches it in the "advid" preference, records the
 * network country code and then opens the checkprem activity. OnCreate starts two independent
 * lookups. One is the Adjust SDK callback OnGoogleAdIdRead. The other, run only when nothing is
 * cached yet, is a background GetAAIDTask that asks AdvertisingIdClient directly. Neither lookup
 * is awaited, so gotonext starts checkprem at once and the ID may reach preferences later. A
 * non-cancelable spinner dialog stays up until this activity is destroyed.
 */
using System;

using Android.App;
using Android.OS;
using Com.Adjust.Sdk;
using Android.Widget;
using Google.Ads.Identifier;
using Xamarin.Essentials;
using Android.Telephony;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Views;

namespace adsapps
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar", MainLauncher = true,ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class MainActivity : Activity , IOnDeviceIdsRead
    {
        /// <summary>
        /// Set in gotonext from the telephony network country, or to "lb" when that lookup throws.
        /// </summary>
        public static string cc;
        private string gpid = "";
        public static bool open = false;
        private Dialog dialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Xamarin.Essentials must be initialised before Preferences and Connectivity are used
            // below.
            Platform.Init(this, savedInstanceState);
            Adjust.GetGoogleAdId(this, this);
            showdialog();
           
            gpid = Preferences.Get("advid", "");
            // A cached ID skips the direct lookup, and an empty one triggers it.
            if (gpid == "" || gpid == null)
            {
                GetAAIDTask task = new GetAAIDTask(this);
                task.Execute();

            }
            // Runs without waiting for either ID lookup to finish.
            gotonext();

        }
        public static bool checkinternt()
        {
            NetworkAccess networkAccess = Connectivity.NetworkAccess;
            // Only full internet access counts, so constrained or local-only access returns false.
            if (networkAccess == NetworkAccess.Internet)
            {
                return true;
            }
            return false;
        }
        public string getcountryname() {
            try
            {
                TelephonyManager mTelephonyMgr = (TelephonyManager)GetSystemService(Context.TelephonyService);
                return mTelephonyMgr.NetworkCountryIso;
            }
            catch {
                // Any failure getting the telephony service falls back to this fixed code.
                return "lb";
            }
              
        }
        public void showdialog() {
            dialog = new Dialog(this);
            var progress = new ProgressBar(this);
            progress.Indeterminate = true;
            progress.Visibility = ViewStates.Visible;
            // Back presses cannot close the dialog, and only OnDestroy dismisses it.
            dialog.SetCancelable(false);
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.SetContentView(progress);
            dialog.Show();
        }
        public class GetAAIDTask : AsyncTask<string, Java.Lang.Object, string>
        {
            private readonly MainActivity mainactivity;


            public GetAAIDTask(MainActivity mainactivity)
            {
                this.mainactivity = mainactivity;
            }
            protected override string RunInBackground(params string[] @params)
            {
                try
                {
                    // Done off the UI thread because this call blocks while it contacts Google
                    // Play services.
                    AdvertisingIdClient.Info idInfo = AdvertisingIdClient.GetAdvertisingIdInfo(mainactivity);
                    var result = idInfo.Id;
                    mainactivity.gpid = result.ToString();
                    // This writes unconditionally, replacing any value the Adjust callback stored
                    // meanwhile.
                    Preferences.Set("advid", result.ToString());
                    return result.ToString();
                }
                catch
                {
                    // On any exception nothing is stored, and no OnPostExecute reads this result.
                    return "Error";
                }
            }

          
        }
        public void gotonext()
        {
            cc = getcountryname();

            Intent intent = new Intent(this, typeof(checkprem));
            StartActivity(intent);

           
        }
        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
           
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            dialog.Dismiss();
        }

        public void OnGoogleAdIdRead(string googleAdId)
        {
            // Stores the Adjust-supplied ID only when nothing is cached and the ID is non-empty,
            // so a value already saved by GetAAIDTask is kept.
            if (Preferences.Get("advid", "") == "" && googleAdId != "")
            {
                Preferences.Set("advid", googleAdId);
            }
            
        }
    }
  
}
