/*
 * Drives MainActivity through the stub launcher, using environment variables that the stubs read
 * for country, advertising id and network. The test then checks console output, the static cc
 * field and the stored advid preference. Preferences and cc are static, so each test first sets
 * the state it checks.
 */
using System;
using System.IO;
using adsapps;
using Xamarin.Essentials;
using Xunit;

public class AppTests
{
    /// <summary>
    /// Exposes the protected RunInBackground so a test can call it directly, with no queue.
    /// </summary>
    class Task : MainActivity.GetAAIDTask
    {
        public Task() : base(new MainActivity()) { }
        public string run() { return RunInBackground(); }
    }

    static string launch(string country, string adid, string stored)
    {
        Environment.SetEnvironmentVariable("ANDROID_COUNTRY", country);
        Environment.SetEnvironmentVariable("ANDROID_AD_ID", adid);
        // Setting null removes the key, so null here means no stored id.
        Preferences.Set("advid", stored);
        var output = new StringWriter();
        Console.SetOut(output);
        Android.App.Activity.Main();
        return output.ToString();
    }

    [Fact]
    public void launch_opens_checkprem_and_stores_the_id_unless_one_is_stored()
    {
        Assert.Contains("dialog ProgressBar Visible, cancelable False\nstart adsapps.checkprem\n", launch("de", "id-1", null));
        Assert.Equal("de", MainActivity.cc);
        Assert.Equal("id-1", Preferences.Get("advid", ""));
        // With id-1 already stored, the fetched id-2 must not replace it.
        launch("de", "id-2", "id-1");
        Assert.Equal("id-1", Preferences.Get("advid", ""));
        // With no country, the stub gives no telephony manager, and the test expects cc to fall
        // back to lb.
        Assert.Contains("start adsapps.checkprem", launch(null, null, null));
        Assert.Equal("lb", MainActivity.cc);
        Assert.Null(Preferences.Get("advid", null));
    }

    [Fact]
    public void callback_ignores_an_empty_id_and_task_stores_the_id()
    {
        Preferences.Set("advid", null);
        new MainActivity().OnGoogleAdIdRead("");
        Assert.Null(Preferences.Get("advid", null));
        Preferences.Set("advid", "id-1");
        Environment.SetEnvironmentVariable("ANDROID_AD_ID", "id-2");
        Assert.Equal("id-2", new Task().run());
        Assert.Equal("id-2", Preferences.Get("advid", ""));
    }

    [Fact]
    public void checkinternt_is_true_only_for_internet()
    {
        Environment.SetEnvironmentVariable("ANDROID_NETWORK", "Internet");
        Assert.True(MainActivity.checkinternt());
        Environment.SetEnvironmentVariable("ANDROID_NETWORK", "ConstrainedInternet");
        Assert.False(MainActivity.checkinternt());
    }
}
