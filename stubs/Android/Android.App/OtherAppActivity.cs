// Stand-in of another app's screen on the phone (camera, document picker, browser, dialer, maps, store, file viewer; no Mono.Android
// counterpart): started by an implicit intent the app sends, it sits on top of the app until the user goes back
// (result Canceled) or the Device answers it (AndroidHost.Pick: result Ok).
using System.Reflection;
using Android.Content;

namespace Android.App
{
    public sealed class OtherAppActivity : Activity
    {
        internal OtherAppActivity(string appName)
        {
            AppName = appName;
        }

        /// <summary>Which of the phone's apps this is ("camera", "documents", "browser", "dialer", "maps", "store", "viewer").</summary>
        public string AppName { get; }

        /// <summary>The app's request, e.g. "android.media.action.IMAGE_CAPTURE" with its output file.</summary>
        public Intent Request => Intent;

        /// <summary>Ends the screen with the given result for the app.</summary>
        internal void Answer(Result result, Intent data)
        {
            SetResult(result, data);
            Finish();
        }
    }
}
