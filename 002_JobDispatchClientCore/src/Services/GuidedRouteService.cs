/*
 * Keeps a user's guided routes in the local database in step with a route list supplied by the
 * caller, and keeps a matching .ofg file for each route in a Routes folder on external storage.
 * InsertGuidedRoutes is the main path: under a shared lock it removes routes no longer listed,
 * upserts each listed route through InsertGuidedRoute, then calls SynchronizeRouteFiles.
 * Synchronisation starts DownloadRoute for files that are missing or flagged NewVersion; it runs
 * without being awaited and writes the file and database row once the download finishes. Each
 * successful upsert raises OnRefresh.
 */
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Cyradex.Common.Encryption;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json.Linq;
using JobDispatch.Client.Core;
using Android.OS;

namespace JobDispatch.Client.Core.Services
{
    public class GuidedRouteService : BaseDatabaseService, IGuidedRouteService
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static, so batch updates from every instance of the service are serialised, not just
        /// calls on one object.
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// Folder holding the .ofg files; the FilePath built by InsertGuidedRoute points inside it,
        /// and SynchronizeRouteFiles lists it to find local files.
        /// </summary>
        private readonly DirectoryInfo _routeDirectory;

        private readonly IAppSettings _appSettings;

        /// <summary>
        /// Raised by Refresh after each successful InsertGuidedRoute, so a batch that stores n
        /// routes raises it n times.
        /// </summary>
        public event Action OnRefresh;

        public GuidedRouteService()
            : base(Log)
        {
            // Settings supply both the data folder name used for the route directory and the URL
            // prefix used by DownloadRoute.
            _appSettings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>();

            try
            {
                // If this throws, _routeDirectory may still be null, so the logging in the catch
                // checks it first.
                _routeDirectory = new DirectoryInfo(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, _appSettings.DataFolder, "Routes"));

                // The directory is created only when missing; an existing folder and its files are
                // left as they are.
                if (!Directory.Exists(_routeDirectory.FullName))
                {
                    _routeDirectory = Directory.CreateDirectory(_routeDirectory.FullName);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure here is logged and construction still completes.
                Log.Error(string.Format("Synchronize - Couldn't access the directory {0}; {1}", _routeDirectory != null ? _routeDirectory.FullName : null, ex));
            }
        }

        #region Methods

        /// <summary>
        /// Checked for null because invoking an event with no subscribers would throw.
        /// </summary>
        protected virtual void Refresh()
        {
            if (OnRefresh != null)
            {
                OnRefresh();
            }
        }

        public IList<GuidedRoute> GetGuidedRoutes(long userId)
        {
            Log.InfoFormat("Retrieving all guided routes for User with Id: '{0}' from database.", userId);

            // Starts as an empty list so the count log and the return have a value if the delegate
            // does not assign one.
            var guidedRoutes = new List<GuidedRoute>();
            UseDatabase(() => guidedRoutes = JobDispatchDatabase.GetGuidedRoutes(userId));
            Log.InfoFormat("Number of existing guided routes in database is {0}", guidedRoutes.Count);

            return guidedRoutes;
        }

        public GuidedRoute GetGuidedRoute(string filePath)
        {
            Log.InfoFormat("Retrieving guided route with FilePath: '{0}' from database.", filePath);

            GuidedRoute guidedRoute = null;
            UseDatabase(() => guidedRoute = JobDispatchDatabase.GetGuidedRoute(filePath));

            return guidedRoute;
        }

        public GuidedRoute GetGuidedRoute(string filePath, long userId)
        {
            Log.InfoFormat("Retrieving guided route with FilePath: '{0}' from database.", filePath);

            GuidedRoute guidedRoute = null;
            UseDatabase(() => guidedRoute = JobDispatchDatabase.GetGuidedRoute(filePath, userId));

            return guidedRoute;
        }

        public GuidedRoute GetGuidedRoute(long routeId, long userId)
        {
            Log.InfoFormat("Retrieving guided route with Id: '{0}' from database.", routeId);

            GuidedRoute guidedRoute = null;
            UseDatabase(() => guidedRoute = JobDispatchDatabase.GetGuidedRoute(routeId, userId));

            return guidedRoute;
        }

        public void DeleteGuidedRoute(long routeId, long userId)
        {
            UseDatabase(() => JobDispatchDatabase.DeleteGuidedRoute(routeId, userId));
        }

        /// <summary>
        /// Upserts one route keyed on RouteId and UserId; returns false for a null route or when a
        /// new insert does not affect exactly one row, and the update branch returns true without
        /// checking the update result.
        /// </summary>
        public bool InsertGuidedRoute(GuidedRoute guidedRoute)
        {
            if (guidedRoute == null)
            {
                return false;
            }

            guidedRoute.FileName = guidedRoute.FileName.CleanFileName();

            // The path combines the cleaned name with the RouteId, so a cleaned name North with
            // RouteId 42 maps to North_42.ofg in the route directory, and two routes with the same
            // name still get different files.
            guidedRoute.FilePath = Path.Combine(_routeDirectory.FullName, string.Format("{0}_{1}.ofg", guidedRoute.FileName, guidedRoute.RouteId));

            GuidedRoute dbGuidedRoute = GetGuidedRoute(guidedRoute.RouteId, guidedRoute.UserId);
            if (dbGuidedRoute != null)
            {
                // Because the path contains the name, a renamed route would leave its old file
                // behind, so that file is deleted here.
                if (dbGuidedRoute.FileName != guidedRoute.FileName)
                {
                    DeleteOfgFile(dbGuidedRoute.FilePath);
                }

                UseDatabase(() =>
                    {
                        // Copying the stored Id makes the update target the existing row.
                        guidedRoute.Id = dbGuidedRoute.Id;

                        // A changed content hash marks the route for download;
                        // SynchronizeRouteFiles later sees NewVersion and fetches the file again.
                        if (guidedRoute.Hash != dbGuidedRoute.Hash)
                            guidedRoute.NewVersion = true;

                        JobDispatchDatabase.UpdateGuidedRoute(guidedRoute);
                    });
            }
            else
            {
                long insertedCount = JobDispatchDatabase.InsertGuidedRoute(guidedRoute);
                if (insertedCount != 1)
                {
                    return false;
                }
            }
            // Only reached on success, after either the update or the insert.
            Refresh();
            return true;
        }

        public void InsertGuidedRoutes(IList<GuidedRoute> guidedRoutes, long userId)
        {
            // The whole remove, upsert and sync sequence runs under the lock; any exception inside
            // is logged and swallowed, so callers get no failure signal.
            lock (_locker)
            {
                try
                {
                    var oldGuidedRoutes = GetGuidedRoutes(userId);
                    if (oldGuidedRoutes.Any())
                    {
                        // Stored routes whose RouteId is absent from the new list count as
                        // removed; an empty new list removes every stored route for the user.
                        var deletedGuidedRoutes =
                            oldGuidedRoutes.Where(dbr => guidedRoutes.All(r => r.RouteId != dbr.RouteId)).ToList();
                        foreach (var routeToDelete in deletedGuidedRoutes)
                        {
                            try
                            {
                                // A file that cannot be deleted is only logged, and the database
                                // row below is still removed.
                                DeleteOfgFile(routeToDelete.FilePath);
                            }
                            catch (System.Exception ex)
                            {
                                Log.Error(string.Format("InsertGuidedRoutes - Couldn't access the directory {0}; {1}", _routeDirectory.FullName, ex));
                            }
                            JobDispatchDatabase.DeleteGuidedRoute(routeToDelete.RouteId, routeToDelete.UserId);
                        }
                    }

                    // A route that fails to store is logged as a warning and the loop moves on to
                    // the rest.
                    foreach (var route in guidedRoutes)
                    {
                        if (!InsertGuidedRoute(route))
                            Log.WarnFormat("It was not able to store new guided route into database.[RouteId:{0}]", route.RouteId);
                    }

                    // Runs after all upserts so it reads the final set of rows, including
                    // NewVersion flags set above.
                    SynchronizeRouteFiles(userId);
                }
                catch (System.Exception ex)
                {
                    Log.ErrorFormat("InsertGuidedRoutes - InsertGuidedRoutes failed. {0}", ex.ToString());
                }    
            }
        }

        /// <summary>
        /// Compares the database rows with the .ofg files actually present, and either starts a
        /// download or records the file's creation time on the row.
        /// </summary>
        private void SynchronizeRouteFiles(long userId)
        {
            var guidedRoutes = GetGuidedRoutes(userId);

            if (guidedRoutes != null)
            {
                var localOfgFiles = new List<FileSystemInfo>();
                // Only visible files with the exact extension .ofg count as local copies; anything
                // else in the folder is ignored.
                localOfgFiles.AddRange(_routeDirectory.GetFileSystemInfos().Where(
                        item => item.IsVisible() && item.Extension == ".ofg"));

                foreach (var guidedRoute in guidedRoutes)
                {
                    // Matching is by full path string, so it relies on FilePath having been built
                    // from the same directory as _routeDirectory.
                    var localOfgFile = localOfgFiles.FirstOrDefault(f => f.FullName == guidedRoute.FilePath);

                    if (localOfgFile == null || guidedRoute.NewVersion)
                    {
                        // DownloadRoute is async void and is not awaited. It resets the flag and
                        // stores the file time itself once the file has been written.
                        DownloadRoute(guidedRoute);
                        continue;
                    }

                    // Reached only when the file exists and no new version is flagged; the
                    // creation time is stored in UTC and the row is saved.
                    guidedRoute.FileCreationTime = new FileInfo(guidedRoute.FilePath).CreationTimeUtc.ToUniversalTime();

                    JobDispatchDatabase.UpdateGuidedRoute(guidedRoute);

                }
            }
        }

        private async void DownloadRoute(GuidedRoute guidedRoute)
        {
            try
            {
                if (guidedRoute != null)
                {
                    if (!string.IsNullOrEmpty(guidedRoute.Hash))
                    {
                        // The hash is appended straight onto the configured prefix with no
                        // separator added.
                        var uri = new Uri(_appSettings.GuidedRoutesDownloadUrl + guidedRoute.Hash);

                        using (var webClient = new WebClient())
                        {
                            webClient.Encoding = Encoding.UTF8;
                            var data = await webClient.DownloadStringTaskAsync(uri);

                            if (!string.IsNullOrEmpty(data))
                            {
                                try
                                {
                                    // The old file is removed before the new text is written;
                                    // clearing NewVersion and saving the creation time mark the
                                    // route as current for the next synchronisation.
                                    DeleteOfgFile(guidedRoute.FilePath);
                                    File.WriteAllText(guidedRoute.FilePath, data);
                                    guidedRoute.NewVersion = false;
                                    guidedRoute.FileCreationTime = new FileInfo(guidedRoute.FilePath).CreationTimeUtc.ToUniversalTime();
                                    JobDispatchDatabase.UpdateGuidedRoute(guidedRoute);
                                }
                                catch (System.Exception ex)
                                {
                                    Log.Error(string.Format("DownloadRoute - Couldn't access the directory {0}; {1}", _routeDirectory.FullName, ex));
                                }
                            }
                            else
                            {
                                // An empty response leaves the existing file, flag and row
                                // unchanged.
                                Log.Error("DownloadRoute - DownloadStringTaskAsync failed.");
                            }
                        }
                    }
                    else
                    {
                        Log.ErrorFormat("DownloadRoute - Hash of guided route with Name:{0} is null or empty.", guidedRoute.FileName);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Log.ErrorFormat("DownloadRoute - Route downloading failed. {0}", exception.ToString());
            }
        }

        /// <summary>
        /// Deletes only when a path is given and the file exists, so a missing file is not an
        /// error; DeleteOfgFile below follows the same rule.
        /// </summary>
        private void DeleteZipFile(string routeZipFilePath)
        {
            if (!string.IsNullOrEmpty(routeZipFilePath) && File.Exists(routeZipFilePath))
            {
                File.Delete(routeZipFilePath);
            }
        }

        private void DeleteOfgFile(string routeOfgFilePath)
        {
            if (!string.IsNullOrEmpty(routeOfgFilePath) && File.Exists(routeOfgFilePath))
            {
                File.Delete(routeOfgFilePath);
            }
        }

        /// <summary>
        /// Reads the source file as raw Deflate data and writes the decompressed bytes to a newly
        /// created file, replacing any file of that name.
        /// </summary>
        private void Decompress(string fileToDecompress, string newFileName)
        {
            using (FileStream input = new FileInfo(fileToDecompress).OpenRead())
            {
                using (FileStream output = File.Create(newFileName))
                {
                    using (DeflateStream decompressionStream = new DeflateStream(input, CompressionMode.Decompress))
                        decompressionStream.CopyTo(output);
                }
            }
        }

        #endregion
    }
}
