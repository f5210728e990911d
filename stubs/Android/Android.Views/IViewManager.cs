// Stand-in of android.view.ViewManager (Mono.Android): adding and removing child views.
namespace Android.Views
{
    public interface IViewManager
    {
        void AddView(View view, ViewGroup.LayoutParams @params);

        void UpdateViewLayout(View view, ViewGroup.LayoutParams @params);

        void RemoveView(View view);
    }
}
