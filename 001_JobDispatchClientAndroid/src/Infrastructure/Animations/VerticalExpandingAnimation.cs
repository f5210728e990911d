/*
 * Animates a view's height between zero and the height it measured at construction. Expand and
 * Collapse set the direction flag and start this same animation object on the view.
 * ApplyTransformation reads that flag on every frame to grow or shrink the layout height.
 */
using Android.Views;
using Android.Views.Animations;

namespace JobDispatch.Client.Android.Infrastructure.Animations
{
    public class VerticalExpandingAnimation : Animation
    {
        private const long DURATION = 900;
        private readonly View _view;
        private readonly int _height;
        private bool _isExpanded;

        public VerticalExpandingAnimation(View view)
        {
            view.Measure(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            _view = view;
            // The target height is captured once here, so content changes after construction do
            // not change how tall the view grows.
            _height = view.MeasuredHeight;
            _isExpanded = false;
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            if (_isExpanded)
            {
                // The height grows linearly: with _height 200 at time 0.5 it is 100. On the final
                // frame it is set to WrapContent so the view can resize freely afterwards.
                _view.LayoutParameters.Height = interpolatedTime.Equals(1) ? ViewGroup.LayoutParams.WrapContent : (int)(_height * interpolatedTime);
                _view.RequestLayout();
            }
            else
            {
                // On the last collapse frame the view is hidden rather than left at height 0.
                // Earlier frames shrink it, e.g. 200 at time 0.25 gives 150.
                if (interpolatedTime.Equals(1)) //already collapsed
                {
                    _view.Visibility = ViewStates.Gone;
                }
                else
                {
                    _view.LayoutParameters.Height = _height - (int)(_height * interpolatedTime);
                    _view.RequestLayout();
                }
            }
        }

        public override bool WillChangeBounds()
        {
            return true;
        }

        public void Expand()
        {
            if (!_isExpanded)
            {
                Duration = DURATION;
                // Starting from height 0 before the view becomes visible keeps the first frame
                // from showing it at full size.
                _view.LayoutParameters.Height = 0;
                _view.Visibility = ViewStates.Visible;
                _view.StartAnimation(this);
                // Frames run later, after this method returns, so ApplyTransformation already sees
                // true and takes the growing branch.
                _isExpanded = true;
            }
        }

        public void Collapse()
        {
            if (_isExpanded)
            {
                Duration = DURATION;
                _view.StartAnimation(this);
                _isExpanded = false;
            }
        }
    }
}
