// Stand-in of ZXing.Net.Mobile's resource ids (ZXing.Mobile.Resource): the app's
// Resource.UpdateIdValues() hands the library the ids of its scanner layouts.
namespace ZXing.Mobile
{
    public class Resource
    {
        public class Id
        {
            public static int contentFrame;
        }

        public class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }
}
