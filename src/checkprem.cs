/*
 * Declares an activity type with no members of its own.
 */
using Android.App;

namespace adsapps
{
    [Activity]
    public class checkprem : Activity
    {
    }
}
