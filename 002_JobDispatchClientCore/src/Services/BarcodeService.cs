/*
 * Stores, looks up, marks and searches the barcodes of tasks. Each public method runs its database
 * work inside UseDatabase from the base service and passes the outcome back through a captured
 * local, so a caller gets that local's starting value (false, 0 or an empty list) unless the
 * callback assigns it. Inserts skip barcodes whose id is already stored unless isReport is set.
 * Marking as scanned stamps a UTC time on the first match, and search groups its rows under one
 * header entry per job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services.Interfaces;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class BarcodeService : BaseDatabaseService, IBarcodeService
    {
        private static readonly Logger _log = Logger.Create(MethodInfo.GetCurrentMethod().DeclaringType);

        public BarcodeService() : base(_log)
        {
        }

        public bool InsertBarcode(Barcode barcode, bool isReport = false)
        {
            var result = false;

            UseDatabase(() =>
            {
                var existingBarcode = barcode;
                // res starts at 1 so that a barcode already stored under the same BarcodeId counts
                // as success without a second insert; only an insert that returns something other
                // than 1 is logged and gives false.
                var res = 1L;
                // Report barcodes are inserted directly, with no lookup for an existing BarcodeId.
                if (isReport)
                {
                    res = JobDispatchDatabase.InsertBarcode(existingBarcode);
                }
                else
                {
                    existingBarcode = JobDispatchDatabase.GetBarcode(barcode.BarcodeId);
                    if (existingBarcode == null)
                        res = JobDispatchDatabase.InsertBarcode(barcode);
                }

                if (res != 1)
                {
                    _log.ErrorFormat("{0} inserting in database failed from unknown reason. Inserting rejected.", barcode);
                    return;
                }
                result = true;
            });

            return result;
        }

        public void DeleteBarcodes(long taskId)
        {
            UseDatabase(() =>
            {
                JobDispatchDatabase.DeleteBarcodes(taskId);
            });
        }

        public void DeleteBarcode(Barcode barcode)
        {
            UseDatabase(() =>
            {
                // Only the first stored row with this task and value is deleted, so any further
                // rows with the same value remain.
                var storedBarcode = JobDispatchDatabase.GetBarcodes(barcode.TaskId, barcode.BarcodeValue).FirstOrDefault();
                if(storedBarcode != null)
                    JobDispatchDatabase.DeleteBarcode(storedBarcode);
            });
        }

        public void DeleteBarcode(long barcodeId)
        {
            UseDatabase(() =>
            {
                JobDispatchDatabase.DeleteBarcode(barcodeId);
            });
        }

        public IList<Barcode> GetBarcodes(long taskId)
        {
            _log.InfoFormat("Retrieving all Barcode of Task with TaskId: '{0}' from database.", taskId);
            var barcodes = new List<Barcode>();
            UseDatabase(() =>
            {
                barcodes = JobDispatchDatabase.GetBarcodes(taskId);
            });
            return barcodes;
        }

        public int Count(long taskId, bool scanned = false)
        {
            var count = 0;
            UseDatabase(() =>
            {
                count = JobDispatchDatabase.CountBarcodes(taskId, scanned);
            });
            return count;
        }

        public int MarkAsScanned(long taskId, string barcodeValue)
        {
            _log.InfoFormat("Barcode: {0} is marked as scanned in database.", barcodeValue);
            var count = 0;

            UseDatabase(() =>
            {
                // Only the first barcode returned is stamped, so the method returns 0 or 1.
                var barcode = JobDispatchDatabase.GetBarcodes(taskId, barcodeValue, true).FirstOrDefault();
                if (barcode != null)
                {
                    barcode.Scanned = DateTime.UtcNow;
                    var res = JobDispatchDatabase.UpdateBarcode(barcode);
                    if (res != 1)
                    {
                        _log.ErrorFormat("{0} marking barcode as scanned in database failed from unknown reason. Updating rejected.", barcode);
                        return;
                    }

                    // count reaches 1 only when the update reported exactly one affected row.
                    count++;
                }
            });

            return count;
        }

        public List<BarcodeSearchResult> Search(string barcodeValue, long userId)
        {
            var result = new List<BarcodeSearchResult>();
            // A null, empty or whitespace-only value returns the empty list without touching the
            // database.
            if (string.IsNullOrWhiteSpace(barcodeValue))
            {
                return result;
            }
            UseDatabase(() =>
            {
                var barcodes = JobDispatchDatabase.SearchBarcodes(barcodeValue, userId);
                foreach (var barcode in barcodes)
                {
                    // A header entry carrying only the job's id and name is added the first time a
                    // job appears.
                    if (result.Count == 0 || !result.Any(b => b.JobId == barcode.JobId && b.IsSection))
                    {
                        result.Add(new BarcodeSearchResult { IsSection = true, JobId = barcode.JobId, JobName = barcode.JobName });
                    }

                    // The search row itself becomes a plain entry placed under its job's header.
                    barcode.IsSection = false;
                    // Inserting right after the last entry of the same job keeps each job's rows
                    // together even when the database interleaves jobs. For example, rows A1, B1,
                    // A2 give [A, A1, B, B1] before A2; the last A entry is at index 1, so A2 goes
                    // to index 2, giving [A, A1, A2, B, B1].
                    var index = result.FindLastIndex(b => b.JobId == barcode.JobId) + 1;
                    result.Insert(index > result.Count ? result.Count : index, barcode);
                }
            });

            return result;
        }
    }
}
