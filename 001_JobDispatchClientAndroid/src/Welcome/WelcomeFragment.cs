/*
 * Shows five welcome images in a swipeable pager in two ways: WelcomeAdapter inflates each page
 * layout itself and adds it to the pager, while WelcomeFragmentAdapter creates a WelcomeFragment
 * per position that inflates the same layout. In both, the page position indexes a five-entry
 * drawable array, so valid positions are 0 to 4.
 */
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Fragment = Android.Support.V4.App.Fragment;

namespace JobDispatch.Client.Android.Welcome
{
    public class WelcomeAdapter : PagerAdapter
    {
        private readonly global::Android.Views.LayoutInflater _inflater;
        private int _count;
        /// <summary>
        /// Image per page: position n shows entry n, so the array must cover every position up to
        /// Count minus one.
        /// </summary>
        private readonly int[] _welcomeImages = { Resource.Drawable.welcome_image1, Resource.Drawable.welcome_image2,
                                                  Resource.Drawable.welcome_image3, Resource.Drawable.welcome_image4,
                                                  Resource.Drawable.welcome_image5 };
        public WelcomeAdapter(global::Android.Content.Context context)
        {
            _count = _welcomeImages.Count();
            _inflater = (global::Android.Views.LayoutInflater)context.GetSystemService("layout_inflater");
        }

        /// <summary>
        /// InstantiateItem returns the page view itself as its key, so a reference comparison finds
        /// the matching view.
        /// </summary>
        public override bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(global::Android.Views.View container, int position)
        {
            // Inflated with attachToRoot false so the view is added explicitly below; returning it
            // lets IsViewFromObject and DestroyItem use it as the key.
            var view = _inflater.Inflate(Resource.Layout.welcome_fragment_layout, (ViewGroup) container, false);
            var image = (ImageView) view.FindViewById(Resource.Id.welcome_post_image);
            image.SetImageResource(_welcomeImages[position]);
            ((ViewGroup)container).AddView(view);
            return view;
        }

        public override void DestroyItem(global::Android.Views.ViewGroup container, int position, Java.Lang.Object @object)
        {
            var view = (global::Android.Views.View)@object;
		    var posterImageView = (ImageView) view.FindViewById(Resource.Id.welcome_post_image);
		    var drawable = (global::Android.Graphics.Drawables.BitmapDrawable)posterImageView.Drawable;
		    if (drawable != null && drawable.Bitmap != null) 
            {
			    // Releases the page's reference to the bitmap as soon as the page leaves the pager; the view must not be
			    // reused after this.
			    posterImageView.SetImageDrawable(null);
		    }
            container.RemoveView(view);
        }

        public override int Count
        {
            get
            {
                return _count;
            }
        }

        public int GetCount()
        {
            return _count;
        }

        /// <summary>
        /// Ignores counts outside 1 to 10; otherwise stores the count and calls
        /// NotifyDataSetChanged so the pager rereads Count.
        /// </summary>
        public void SetCount(int count)
        {
            if (count <= 0 || count > 10) return;

            _count = count;
            NotifyDataSetChanged();
        }
    }

    public class WelcomeFragment : Fragment
    {
        private const string KeyContent = "WelcomeFragment:Content";
        /// <summary>
        /// Page index into WelcomeImages, 0 to 4; set by NewInstance or restored from saved state.
        /// </summary>
        private int _mPageNumber;

        static readonly int[] WelcomeImages = { Resource.Drawable.welcome_image1, Resource.Drawable.welcome_image2,
                                                Resource.Drawable.welcome_image3, Resource.Drawable.welcome_image4,
                                                Resource.Drawable.welcome_image5 };

        public static Fragment NewInstance(int pageNumber)
        {
            // The number goes on the field rather than into fragment arguments, so after the
            // system recreates the fragment it returns only through the KeyContent entry written
            // in OnSaveInstanceState.
            return new WelcomeFragment { _mPageNumber = pageNumber };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The bundle is null on first creation and may lack the entry, so both are checked
            // before reading.
            if (savedInstanceState != null && savedInstanceState.ContainsKey(KeyContent))
            {
                _mPageNumber = savedInstanceState.GetInt(KeyContent);
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt(KeyContent, _mPageNumber);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = (ViewGroup) inflater.Inflate(Resource.Layout.welcome_fragment_layout, container, false);
            var image = (ImageView) view.FindViewById(Resource.Id.welcome_post_image);
            // Indexes WelcomeImages by page number, so the number must be 0 to 4.
            image.SetImageResource(WelcomeImages[_mPageNumber]);

            return view;
        }

        public int GetPageNumber()
        {
            return _mPageNumber;
        }
    }

    /// <summary>
    /// Supplies a new WelcomeFragment per position; the state pager adapter may drop off-screen
    /// fragments and keep only their saved bundles.
    /// </summary>
    public class WelcomeFragmentAdapter : FragmentStatePagerAdapter
    {
        /// <summary>
        /// Matches the five entries in WelcomeImages, so positions 0 to 4 are valid.
        /// </summary>
        const int NumPages = 5;

        public WelcomeFragmentAdapter(FragmentManager fm) : base(fm)
        {
        }

        public override Fragment GetItem(int position)
        {
            return WelcomeFragment.NewInstance(position);
        }

        public override int Count
        {
            get { return NumPages; }
        }
    }
}
