// Stand-in of Mono.Android's MotionEventActions (android.view.MotionEvent ACTION_* constants).
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }
}
