// Stand-in of android.content.IntentFilter (Mono.Android): the actions a receiver takes.
using System.Collections.Generic;
using System.Linq;

namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> _actions = new List<string>();

        public IntentFilter(string action)
        {
            _actions.Add(action);
        }

        /// <summary>True when the intent's action is the filter's and it names no category (the filter names none).</summary>
        internal bool Matches(Intent intent)
        {
            return intent.Action != null && _actions.Contains(intent.Action)
                   && (intent.Categories ?? new string[0]).All(c => c == "android.intent.category.DEFAULT");
        }
    }
}
