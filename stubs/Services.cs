// Stand-ins for Play services, the Adjust SDK and Xamarin.Essentials.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Google.Ads.Identifier
{
    public class AdvertisingIdClient
    {
        public class Info { public string Id; }
        public static Info GetAdvertisingIdInfo(Context context)
        {
            string id = Environment.GetEnvironmentVariable("ANDROID_AD_ID");
            return id != null ? new Info { Id = id } : throw new System.IO.IOException("no Play services");
        }
    }
}
namespace Com.Adjust.Sdk
{
    public interface IOnDeviceIdsRead { void OnGoogleAdIdRead(string googleAdId); }
    public static class Adjust
    {
        public static void GetGoogleAdId(Context context, IOnDeviceIdsRead listener)
        {
            // Deferred to Main's queued work rather than read off the main thread as Adjust does.
            Activity.work += () =>
            {
                string id = null;
                try { id = Google.Ads.Identifier.AdvertisingIdClient.GetAdvertisingIdInfo(context).Id; } catch (System.IO.IOException) { }
                listener.OnGoogleAdIdRead(id);
            };
        }
    }
}
namespace Xamarin.Essentials
{
    public static class Platform { public static void Init(Activity activity, Android.OS.Bundle bundle) { } }
    public static class Preferences
    {
        /// <summary>
        /// Kept only in memory, unlike Xamarin.Essentials, which persists preferences.
        /// </summary>
        static Dictionary<string, string> store = new Dictionary<string, string>();
        public static string Get(string key, string defaultValue) { return store.GetValueOrDefault(key, defaultValue); }
        public static void Set(string key, string value)
        {
            Console.WriteLine(key + " = " + value);
            if (value == null) store.Remove(key); else store[key] = value;
        }
    }
    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }
    public static class Connectivity { public static NetworkAccess NetworkAccess => Enum.Parse<NetworkAccess>(Environment.GetEnvironmentVariable("ANDROID_NETWORK") ?? "Unknown"); }
}
