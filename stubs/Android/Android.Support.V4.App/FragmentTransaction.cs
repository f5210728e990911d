// Stand-in of android.support.v4.app.FragmentTransaction (Xamarin.Android.Support.v4): fragment
// additions and removals, run together when committed.
using System;
using System.Collections.Generic;

namespace Android.Support.V4.App
{
    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<Action> _operations = new List<Action>();
        private bool _committed;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            return Add(0, fragment, tag);
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            return Add(containerViewId, fragment, null);
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            _operations.Add(() => _manager.AddFragment(fragment, containerViewId, tag));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _operations.Add(() => _manager.RemoveFragment(fragment));
            return this;
        }

        public int Commit()
        {
            if (_committed)
            {
                throw new InvalidOperationException("commit already called");
            }
            _committed = true;
            _manager.Enqueue(_operations);
            // This stub always returns 0, while the library returns the back-stack entry id, or a
            // negative number when the transaction was not added to the back stack.
            return 0;
        }

        public int CommitAllowingStateLoss()
        {
            return Commit();
        }
    }
}
