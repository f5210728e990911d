/*
 * Lists missed segments as file system entries and deletes one by file name or all of them.
 */
using System.Collections.Generic;
using System.IO;

namespace JobDispatch.Client.Core.Services
{
    public interface IMissedSegmentService
    {
        void DeleteMissedSegment(string fileName);
        void DeleteMissedSegments();
        List<FileSystemInfo> GetMissedSegments();
    }
}
