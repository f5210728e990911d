// Stand-in of android.support.v4.app.NavUtils (Xamarin.Android.Support.v4): "up" to the parent
// activity an activity declares (ParentActivity of its [Activity]); none declared is an error, as on Android.
using System;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    /// <summary>
    /// Finds the up target through the [Activity] attribute's ParentActivity by reflection, where
    /// Android reads the manifest's parent-activity entry.
    /// </summary>
    public class NavUtils : Java.Lang.Object
    {
        public static void NavigateUpFromSameTask(Activity sourceActivity)
        {
            var parent = ParentOf(sourceActivity.GetType());
            if (parent == null)
            {
                throw new ArgumentException("Activity " + sourceActivity.GetType().Name + " does not have a parent activity name specified. "
                                            + "(Did you forget to add the android.support.PARENT_ACTIVITY <meta-data>  element in your manifest?)");
            }
            var upIntent = new Intent(sourceActivity, parent);
            upIntent.AddFlags(ActivityFlags.ClearTop);
            sourceActivity.StartActivity(upIntent);
            sourceActivity.Finish();
        }

        internal static Type ParentOf(Type activityType)
        {
            var attribute = activityType?.GetCustomAttribute<ActivityAttribute>();
            return attribute?.GetType().GetProperty("ParentActivity")?.GetValue(attribute) as Type;
        }
    }
}
