/*
 * Lists and deletes missed-segment files with the .ofg extension in a folder named by app
 * settings. Each lookup resolves the folder the same way. When external storage is mounted, it is
 * the storage root joined with the configured folder name. Otherwise it is the filesystem root
 * "/". GetMissedSegments feeds DeleteMissedSegments, which deletes the listed files one at a time,
 * while DeleteMissedSegment targets a single file name. Access and delete failures are logged
 * instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using Android.OS;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;

namespace JobDispatch.Client.Core.Services
{
    public class MissedSegmentService : IMissedSegmentService
    {
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        IAppSettings _appSettings;

        public MissedSegmentService()
        {
            // Settings are resolved from the Unity container once, at construction, and the folder
            // name is read from this instance on each call.
            _appSettings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>();
        }

        public List<FileSystemInfo> GetMissedSegments()
        {
            List<FileSystemInfo> missedSegmentFiles = new List<FileSystemInfo>();

            // Example: mounted storage with folder name "missed" gives "<storage path>/missed".
            // Unmounted storage falls back to "/".
            string root = Android.OS.Environment.MediaMounted.Equals(Android.OS.Environment.ExternalStorageState) ? Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, _appSettings.NavigationFolderMissedsegment) : "/";
            DirectoryInfo dir = new DirectoryInfo(root);

            if (dir.Exists)
            {
                try
                {
                    // Keeps only entries that pass IsVisible and whose extension is exactly
                    // ".ofg", sorted by name. The comparison is case-sensitive, so "a.OFG" is
                    // skipped.
                    missedSegmentFiles.AddRange(dir.GetFileSystemInfos().Where(item => item.IsVisible() && item.Extension == ".ofg").OrderBy(f => f.Name));
                }
                catch (Exception ex)
                {
                    _log.ErrorFormat("FileListFragment - Couldn't access the directory {0}; {1}",dir.Name, ex);
                }
            }
            return missedSegmentFiles;
        }

        public void DeleteMissedSegments()
        {
            foreach (FileSystemInfo file in GetMissedSegments())
            {
                try
                {
                    // A failed delete is logged and the loop goes on with the next file, so one
                    // locked file does not stop the rest.
                    System.IO.File.Delete(file.FullName);
                }
                catch (Exception ex)
                {
                    _log.ErrorFormat("DeleteMissedSegments - {0}; {1}", file.Name, ex.ToString());
                }
            }
        }

        public void DeleteMissedSegment(string fileName)
        {
            try
            {
                // The same root rule as GetMissedSegments applies, so a file name is resolved
                // inside the missed-segment folder. A name that does not exist there is silently
                // ignored.
                string root = Android.OS.Environment.MediaMounted.Equals(Android.OS.Environment.ExternalStorageState) ? Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, _appSettings.NavigationFolderMissedsegment) : "/";
                string path = Path.Combine(root, fileName);
                FileInfo file = new FileInfo(path);

                if (file.Exists)
                {
                    System.IO.File.Delete(file.FullName);
                }
            }
            catch (Exception ex)
            {
                _log.ErrorFormat("DeleteMissedSegment - {0}", ex.ToString());
            }
        }
    }
}
