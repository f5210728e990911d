using System;

namespace JobDispatch.Client.Android.Base
{
    /// <summary>
    /// Implemented by activities that track whether they are currently bound.
    /// </summary>
    public interface IJobDispatchBoundedActivity
    {
        /// <summary>
        /// Is activity bounded
        /// </summary>
        bool IsBounded { get; set; }

        /// <summary>
        /// Action after binding
        /// </summary>
        void OnActivityBind();

        /// <summary>
        /// Action after unbinding
        /// </summary>
        void OnActivityUnbind();
    }
}
