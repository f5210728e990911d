// Stand-in of android.media.MediaPlayer (Mono.Android): the phone has no speaker; a player opens the app's res/raw
// sound and records that it played (AndroidHost.PlayedSounds).
using Android.App;
using Android.Content;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        private readonly string _file;

        private MediaPlayer(string file)
        {
            _file = file;
        }

        /// <summary>Null when the resource is no playable file, as on Android.</summary>
        public static MediaPlayer Create(Context context, int resid)
        {
            try
            {
                return new MediaPlayer(context.Resources.GetResourceFile(resid, "raw"));
            }
            catch (Android.Content.Res.Resources.NotFoundException)
            {
                return null;
            }
        }

        public void Start()
        {
            AndroidHost.RecordSound(System.IO.Path.GetFileName(_file));
        }
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Android.Net.Uri.Parse("content://settings/system/" + (type == RingtoneType.Notification ? "notification_sound" : "ringtone"));
        }
    }

    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
        Alarm = 4,
    }
}
