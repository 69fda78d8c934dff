// Stand-in for the Android device, with its launcher, Activity.Main.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Views;

namespace Java.Lang { public class Object { } }
namespace Android.OS
{
    public class Bundle { }
    public abstract class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
    {
        protected abstract TResult RunInBackground(params TParams[] @params);
        /// <summary>
        /// Unlike Android, which runs RunInBackground on a worker thread, this stub queues it for
        /// Main to run after launch and drops its result.
        /// </summary>
        public void Execute(params TParams[] @params) { App.Activity.work += () => RunInBackground(@params); }
    }
}
namespace Android.Content
{
    public class Context { public const string TelephonyService = "phone"; }
    public class Intent { public Type type; public Intent(Context context, Type type) { this.type = type; } }
}
namespace Android.Content.PM { public enum ConfigChanges { Orientation, ScreenSize } }
namespace Android.Telephony { public class TelephonyManager { public string NetworkCountryIso; } }
namespace Android.Graphics { public struct Color { public static Color Transparent; } }
namespace Android.Graphics.Drawables { public class ColorDrawable { public ColorDrawable(Color color) { } } }
namespace Android.Views
{
    public enum ViewStates { Visible }
    public class View { public ViewStates Visibility; }
    public class Window { public void SetBackgroundDrawable(Graphics.Drawables.ColorDrawable drawable) { } }
}
namespace Android.Widget { public class ProgressBar : View { public bool Indeterminate; public ProgressBar(Context context) { } } }
namespace Android.App
{
    public class ActivityAttribute : Attribute { public string Label, Theme; public bool MainLauncher; public Content.PM.ConfigChanges ConfigurationChanges; }

    public class Activity : Context
    {
        internal static Action work;
        protected virtual void OnCreate(OS.Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        public void StartActivity(Intent intent) { OnPause(); start(intent.type); }
        public object GetSystemService(string name)
        {
            string country = Environment.GetEnvironmentVariable("ANDROID_COUNTRY");
            // Gives null when ANDROID_COUNTRY is unset, unlike Android, which returns the
            // telephony service.
            return country == null ? null : new Telephony.TelephonyManager { NetworkCountryIso = country };
        }
        static void start(Type type)
        {
            Console.WriteLine("start " + type.FullName);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.OnCreate(null);
            activity.OnResume();
        }
        public static void Main()
        {
            start(typeof(Activity).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            work?.Invoke();
            work = null;
        }
    }

    public class Dialog
    {
        bool cancelable = true;
        View view;
        public Window Window = new Window();
        public Dialog(Context context) { }
        public void SetCancelable(bool flag) { cancelable = flag; }
        /// <summary>
        /// Does nothing here, unlike Android, which closes the dialog.
        /// </summary>
        public void Dismiss() { }
        public void SetContentView(View view) { this.view = view; }
        public void Show() { Console.WriteLine("dialog " + view.GetType().Name + " " + view.Visibility + ", cancelable " + cancelable); }
    }
}
