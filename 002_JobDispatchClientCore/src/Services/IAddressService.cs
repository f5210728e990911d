using System.Collections.Generic;

namespace JobDispatch.Client.Core.Services
{
    public interface IAddressService
    {
        /// <summary>
        /// Raised when a downloaded address has been stored.
        /// </summary>
        event System.Action OnRefresh;

        void InsertAddresses(IList<Business.Model.Address> addresses, long userId);
        IList<Business.Model.Address> GetAddresses(long userId);
    }
}
