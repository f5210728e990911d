/*
 * Carries a picked file's display name and byte size from GetImageInfo.
 */
namespace JobDispatch.Client.Android.Infrastructure.Services
{
    public class ImageInfoModel
    {
        public string DisplayName { get; set; }

        public long FileSize { get; set; }
    }
}
