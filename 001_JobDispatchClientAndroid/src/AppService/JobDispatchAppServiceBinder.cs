/*
 * Local binder given to bound clients; GetJobDispatchAppService returns the service object itself,
 * so a client in the same process calls it directly.
 */
using Android.OS;

namespace JobDispatch.Client.Android.AppService
{
    public class JobDispatchAppServiceBinder : Binder
    {
        private readonly JobDispatchAppService _service;

        public JobDispatchAppServiceBinder(JobDispatchAppService service)
        {
            _service = service;
        }

        public JobDispatchAppService GetJobDispatchAppService()
        {
            return _service;
        }
    }
}
