/*
 * Keeps a user's local address table in step with the list the server sends, and fetches the
 * details of changed addresses. InsertAddresses runs under a static lock. It deletes stored
 * addresses missing from the incoming list and inserts new ones or flags changed ones through
 * InsertUpdateAddress. It then calls SynchronizeAddresses, which starts a download for each
 * flagged address. Each download fetches JSON by hash, copies its fields onto the stored row,
 * clears the flag and raises OnRefresh.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Text;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace JobDispatch.Client.Core.Services
{
    public class AddressService : BaseDatabaseService,IAddressService
    {
        #region Private Fields
        private IAppSettings _appSettings;
        private static readonly Logger Log = Logger.Create(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so InsertAddresses calls on different instances are serialised too. The
        /// downloads started inside the lock are not awaited, so they can finish after it is
        /// released.
        /// </summary>
        private static readonly object Locker = new object();
        #endregion

        #region Public Properties
        /// <summary>
        /// Static, so a screen's handler hears the downloads of the instance the server link stores with.
        /// </summary>
        private static System.Action _onRefresh;

        public event System.Action OnRefresh
        {
            add { _onRefresh += value; }
            remove { _onRefresh -= value; }
        }

        /// <summary>
        /// Invokes every handler added through any instance, and does nothing when none is
        /// attached.
        /// </summary>
        protected virtual void Refresh()
        {
            if (_onRefresh != null)
            {
                _onRefresh();
            }
        }
        #endregion
        #region Construcotr
        public AddressService()
            : base(AddressService.Log)
        {
            _appSettings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>();
        }

        #endregion


        #region IAddressService Members
        /// <summary>
        /// Method for inserting/updating list of addresses into application database.
        ///  and delete addresses from local database ,if exist, but are not in received values
        /// </summary>
        /// <param name="addresses">list of addresses</param>
        public void InsertAddresses(IList<Business.Model.Address> addresses, long userId)
        {
            lock (Locker)
            {
                try
                {
                    var dbAddresses = GetAddresses(userId);
                    if (dbAddresses.Any())
                    {
                        // Rows stored locally but absent from the incoming list are deleted.
                        // Example: stored ids 1, 2, 3 and incoming ids 2, 3, 4 select 1 for
                        // deletion, and 4 is then inserted by the loop below. An empty incoming
                        // list deletes every stored row.
                        List<Business.Model.Address> dbaToDelete =
                            dbAddresses.Where(dba => addresses.All(a => a.AddressId != dba.AddressId)).ToList();

                        foreach (Business.Model.Address dba in dbaToDelete)
                            JobDispatchDatabase.DeleteAddress(dba.AddressId);
                    }

                    // A failed insert is only logged, and the remaining addresses are still
                    // processed.
                    foreach (var address in addresses)
                    {
                        if (!InsertUpdateAddress(address, userId))
                            Log.WarnFormat("It was not able to store new address into database." +
                                                  "[AddressId:{0}]",address.AddressId);
                    }

                    // Runs after all inserts and flags so that it sees the NewVersion marks just
                    // set. It rereads the table rather than using the incoming list.
                    SynchronizeAddresses(userId);
                }
                catch (System.Exception e)
                {
                    // Any exception is logged and swallowed, so callers cannot tell a partial
                    // update from a complete one.
                    Log.ErrorFormat("InsertAddresses - InsertAddresses failed. {0}", e);
                }
            }
        }
        /// <summary>
        /// Method inserts new address if it does not exist in local databse.
        /// Method marks an existing address as a new version and stores the received hash
        /// if the hash of received address differs from the stored one.
        /// </summary>
        /// <param name="address">address</param>
        /// <returns>True if  method was able to store address to database. Otherwise False.False</returns>
        public bool InsertUpdateAddress(Business.Model.Address address, long userId)
        {
            // A null address stores nothing and reports false.
            if (address != null)
            {
                var dbAddress = GetAddress(address.AddressId, userId);
                if (dbAddress != null)
                {
                    UseDatabase(() =>
                    {
                        // Equal hashes leave the row untouched, so a resent unchanged address
                        // starts no download. A different hash is stored at once and NewVersion is
                        // set, which SynchronizeAddresses then picks up.
                        if (address.Hash != dbAddress.Hash)
                        {
                            dbAddress.NewVersion = true;
                            dbAddress.Hash = address.Hash;
                            JobDispatchDatabase.UpdateAddress(dbAddress);
                        }
                    });
                }
                else
                {
                    //Insert new adress into database
                    var result = JobDispatchDatabase.InsertAddress(address);
                    // The insert result is read as a count of rows written, and anything other
                    // than 1 reports failure.
                    if (result != 1) return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Method for retrieving all addresses from application database
        /// </summary>
        /// <returns>List of addresses</returns>
        public IList<Business.Model.Address> GetAddresses(long userId)
        {
            Log.InfoFormat("Retrieving all addresses for User with Id: '{0}' from database.", userId);

            // Starting from an empty list keeps the count and the return valid even if the
            // database call does not assign it.
            var addresses = new List<Business.Model.Address>();
            UseDatabase(() =>
            {
                addresses = JobDispatchDatabase.GetAddresses(userId);
            });
            Log.InfoFormat("Number of existing addresses in database is {0}", addresses.Count());

            return addresses;
        }

        /// <summary>
        /// Method for retrieving single address from database using addressId
        /// </summary>
        /// <param name="addressId">Address Id</param>
        /// <returns>address</returns>
        public Business.Model.Address GetAddress(long addressId, long userId)
        {
            Log.InfoFormat("Retrieving address with Id: '{0}' from database.", addressId);

            Business.Model.Address address = null;
            UseDatabase(() =>
                            {
                                address = JobDispatchDatabase.GetAddress(addressId, userId);
                            });
            return address;
        }

        /// <summary>
        /// Delete address from database
        /// </summary>
        /// <param name="addressId">id of Address in database</param>
        public void DeleteAddress(long addressId)
        {
            UseDatabase(() =>
                            {
                                JobDispatchDatabase.DeleteAddress(addressId);
                            });
        }
        #endregion
        #region Private Method's

        /// <summary>
        /// Checks new versions of addresses and downloads them
        /// </summary>
        private void SynchronizeAddresses(long userId)
        {
            var addresses = GetAddresses(userId);
            if (addresses != null)
            {
                foreach (Business.Model.Address address in addresses)
                {
                    // Each flagged address starts its own unawaited download, so this method
                    // returns before any download finishes and several downloads can run at once.
                    if (address.NewVersion)
                        DownloadAddress(address.Hash,userId);
                }
            }
        }
        /// <summary>
        /// Method for asynchronous downloading of address data from remote address.
        /// </summary>
        /// <param name="hash">hash of address</param>
        private async void DownloadAddress(string hash, long userId)
        {
            // A null or empty hash skips the download and leaves NewVersion set.
            if (!string.IsNullOrEmpty(hash))
            {
                try
                {
                    // The hash is appended directly to the configured base URL. Example: a base of
                    // ".../address/" and the hash "abc" give ".../address/abc".
                    var uri = new System.Uri(_appSettings.AddressesDownloadUrl + hash);
                    WebClient wc = new WebClient() { Encoding = System.Text.Encoding.UTF8 };
                    var addressJson = await wc.DownloadStringTaskAsync(uri);
                   

                    if (!string.IsNullOrEmpty(addressJson))
                    {
                        try
                        {
                            var deserializedAddress = JsonConvert.DeserializeObject<Business.Model.Address>(addressJson);
                            if (deserializedAddress != null)
                            {
                                // The row is found by the downloaded record's Id. An Id with no
                                // stored row changes nothing and raises no refresh.
                                var dbAddress = GetAddress(deserializedAddress.Id, userId);
                                if (dbAddress != null)
                                {
                                    // Clearing NewVersion stops the next SynchronizeAddresses from
                                    // downloading this address again.
                                    dbAddress.NewVersion = false;
                                    dbAddress.AddressId = deserializedAddress.Id;
                                    dbAddress.Code = deserializedAddress.Code;
                                    dbAddress.ContactPhone = deserializedAddress.ContactPhone;
                                    dbAddress.ContactName = deserializedAddress.ContactName;
                                    dbAddress.ContactEmail = deserializedAddress.ContactEmail;
                                    dbAddress.Description = deserializedAddress.Description;
                                    // The hash used for the request is stored, not any value
                                    // carried in the downloaded JSON.
                                    dbAddress.Hash = hash;
                                    dbAddress.Location = deserializedAddress.Location;
                                    dbAddress.Latitude = deserializedAddress.Latitude;
                                    dbAddress.Longitude = deserializedAddress.Longitude;
                                    dbAddress.Name = deserializedAddress.Name;
                                    JobDispatchDatabase.UpdateAddress(dbAddress);
                                    // Handlers are notified once for each updated address.
                                    Refresh();
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            Log.ErrorFormat("DownloadAddress - UpdateAddress failed. {0}", e);
                        }
                    }
                    else
                    {
                        Log.Error("DownloadRoute - DownloadStringTaskAsync failed.");
                    }

                }
                catch (System.Exception e)
                {
                    // URI and network failures land here, while parse and database failures land
                    // in the inner catch. Both only log, because an async void method gives its
                    // caller nothing to observe.
                    Log.ErrorFormat("DownloadAddress - Address downloading failed. {0}", e);
                }
            }
        }


        #endregion
    }
}
