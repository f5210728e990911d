// Stand-in of Mono.Android's Android.Resource: the framework's own resource ids that the app names
// (android.R.id.*, android.R.layout.*). LayoutInflater builds the framework layouts itself.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Empty = 16908292;
            public const int Home = 16908332;
            public const int List = 16908298;
            public const int Text1 = 16908308;
        }

        public sealed class Layout
        {
            public const int ListContent = 17367060;
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleSpinnerItem = 17367048;
        }
    }
}
