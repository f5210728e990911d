// Stand-in of android.view.animation.Animation (Mono.Android): nothing is drawn, so a started
// animation applies its last frame at once.
namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
        protected Animation()
        {
        }

        public long Duration { get; set; }

        public virtual bool WillChangeBounds()
        {
            return true;
        }

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t)
        {
        }

        internal void RunToEnd()
        {
            ApplyTransformation(1f, new Transformation());
        }
    }
}
