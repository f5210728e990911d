// Stand-in of android.support.v4.app.FragmentManager (Xamarin.Android.Support.v4): the fragments of
// one activity. Committed transactions run on the UI thread; each fragment is brought to the
// activity's state (created with its view or dialog, started, resumed) and follows it.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentManager : Java.Lang.Object
    {
        internal enum State
        {
            Initializing,
            Created,
            Started,
            Resumed,
        }

        private readonly FragmentActivity _activity;
        private readonly List<Fragment> _added = new List<Fragment>();
        private readonly List<Action> _pending = new List<Action>();
        private readonly Dictionary<Fragment, State> _states = new Dictionary<Fragment, State>();
        private State _state = State.Initializing;

        internal FragmentManager(FragmentActivity activity)
        {
            _activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        /// <summary>Runs the committed transactions now; true when there were any.</summary>
        public bool ExecutePendingTransactions()
        {
            List<Action> pending;
            lock (_pending)
            {
                pending = new List<Action>(_pending);
                _pending.Clear();
            }
            foreach (var operation in pending)
            {
                operation();
            }
            return pending.Count > 0;
        }

        internal void Enqueue(IEnumerable<Action> operations)
        {
            lock (_pending)
            {
                _pending.AddRange(operations);
            }
            // When Looper.MainLooper is null, the queued operations run at once on the calling
            // thread; on Android the support library always posts them to the main thread.
            var looper = Looper.MainLooper;
            if (looper == null)
            {
                ExecutePendingTransactions();
            }
            else
            {
                new Handler(looper).Post(() => ExecutePendingTransactions());
            }
        }

        internal void AddFragment(Fragment fragment, int containerViewId, string tag)
        {
            if (_added.Contains(fragment))
            {
                throw new InvalidOperationException("Fragment already added: " + fragment);
            }
            fragment.Tag = tag ?? fragment.Tag;
            fragment.Id = containerViewId;
            fragment.FragmentManager = this;
            fragment.Activity = _activity;
            _added.Add(fragment);
            _states[fragment] = State.Initializing;
            MoveTo(fragment, _state);
        }

        internal void RemoveFragment(Fragment fragment)
        {
            if (!_added.Contains(fragment))
            {
                return;
            }
            MoveTo(fragment, State.Initializing);
            _added.Remove(fragment);
            _states.Remove(fragment);
            fragment.Activity = null;
            fragment.FragmentManager = null;
        }

        /// <summary>The activity reached a lifecycle state: every fragment follows it.</summary>
        internal void DispatchState(State state)
        {
            _state = state;
            foreach (var fragment in _added.ToList())
            {
                MoveTo(fragment, state);
            }
        }

        internal void DispatchDestroy()
        {
            foreach (var fragment in _added.ToList())
            {
                RemoveFragment(fragment);
            }
        }

        internal void DispatchSaveInstanceState(Bundle outState)
        {
            foreach (var fragment in _added.ToList())
            {
                fragment.OnSaveInstanceState(outState);
            }
        }

        private void MoveTo(Fragment fragment, State target)
        {
            var current = _states[fragment];
            while (current < target)
            {
                current++;
                _states[fragment] = current;
                switch (current)
                {
                    case State.Created:
                        fragment.OnAttach(_activity);
                        // Fragments always get a null saved state here, whereas the support
                        // library passes the state saved for that fragment.
                        fragment.OnCreate(null);
                        CreateView(fragment);
                        fragment.OnActivityCreated(null);
                        break;
                    case State.Started:
                        fragment.OnStart();
                        break;
                    case State.Resumed:
                        fragment.OnResume();
                        break;
                }
            }
            while (current > target)
            {
                switch (current)
                {
                    case State.Resumed:
                        fragment.OnPause();
                        break;
                    case State.Started:
                        fragment.OnStop();
                        break;
                    case State.Created:
                        fragment.OnDestroyView();
                        if (fragment.View != null)
                        {
                            (fragment.View.Parent as ViewGroup)?.RemoveView(fragment.View);
                            fragment.View = null;
                        }
                        fragment.OnDestroy();
                        fragment.OnDetach();
                        break;
                }
                current--;
                _states[fragment] = current;
            }
        }

        private void CreateView(Fragment fragment)
        {
            if (fragment is DialogFragment dialogFragment)
            {
                dialogFragment.CreateDialog();
                return;
            }
            var container = fragment.Id == 0 ? null : _activity.FindViewById(fragment.Id) as ViewGroup;
            if (fragment.Id != 0 && container == null)
            {
                throw new ArgumentException(string.Format("No view found for id 0x{0:x} for fragment {1}", fragment.Id, fragment.GetType().Name));
            }
            fragment.View = fragment.OnCreateView(LayoutInflater.From(_activity), container, null);
            if (fragment.View != null && container != null)
            {
                container.AddView(fragment.View);
            }
        }
    }
}
